/*
 * Records player 1's first release on this trigger. Cowboy1's animator gets prepare, the swipe1
 * sprite is tinted, and rascheh1 plays when Sound_menu.sound is 1. fire1 then stays true, so later
 * releases do nothing until Start clears it on a new scene load.
 */
using UnityEngine;
using System.Collections;

public class trig1 : MonoBehaviour {
	public AudioClip rascheh1;
	public AudioClip rascheh2;
	static public bool fire1 = false;
	// Use this for initialization
	void Start () {
		fire1 = false;
		
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnPress(bool isPressed)
	{
		Debug.Log("Pressed1? "+isPressed);
		if ((isPressed==false) && (fire1==false))
		{
			
			GameObject.Find("Cowboy1").GetComponent<Animator>().SetBool("prepare",true);
			GameObject.Find("UI Root/swipe1").GetComponent<UISprite>().color=new Color(0,255,0,255);
			fire1 = true;
			if (Sound_menu.sound==1)
			{
				GameObject.Find("UI Root/back").GetComponent<AudioSource>().PlayOneShot(rascheh1);
			}
		
		StartCoroutine(pause());
		}
			}
			IEnumerator pause()
			{
				yield return new WaitForSeconds(1.0f);	
				
	}
}
