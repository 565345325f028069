/*
 * Records player 2's first release on this trigger. Cowboy_2's animator gets prepare, the swipe2
 * sprite is tinted, and rascheh2 plays when Sound_menu.sound is 1. fire2 then stays true, so later
 * releases do nothing until Start clears it on a new scene load.
 */
using UnityEngine;
using System.Collections;

public class trig2 : MonoBehaviour {
	public AudioClip rascheh1;
	public AudioClip rascheh2;
	static public bool fire2 = false;
	// Use this for initialization
	void Start () {
		fire2 = false;
		
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnPress(bool isPressed)
	{
		Debug.Log("Pressed2? "+isPressed);
		if ((isPressed==false) && (fire2==false))
		{
			
			GameObject.Find("Cowboy_2").GetComponent<Animator>().SetBool("prepare",true);
			GameObject.Find("UI Root/swipe2").GetComponent<UISprite>().color=new Color(0,255,0,255);
			fire2 = true;
			if (Sound_menu.sound==1)
			{
				GameObject.Find("UI Root/back").GetComponent<AudioSource>().PlayOneShot(rascheh2);
			}
			
			
			StartCoroutine(pause());
		}
	}
	IEnumerator pause()
	{
		yield return new WaitForSeconds(1.0f);	
		
	}
}
