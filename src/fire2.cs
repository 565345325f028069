/*
 * Mirrors fire1 for Cowboy_2's side. OnClick requires trig2.fire2 and no claimed player, then
 * claims back.player2, moves the UI blocks for the scene, slows time to 0.7 and starts prepare.
 * prepare plays the shot animation on both cowboys, darkens the screen and shows the finish label.
 * It then returns Cowboy_2 to its start state, poses Cowboy1 dead and shows win2. finish is cached
 * in Awake because Start hides the label and GameObject.Find does not return inactive objects.
 */
using UnityEngine;
using System.Collections;

public class fire2 : MonoBehaviour {
public AudioClip rascheh1;
public AudioClip rascheh2;
public AudioClip shoot1;
public AudioClip shoot2;
public AudioClip win;
public static GameObject finish;
	void Awake() {
finish = GameObject.Find("UI Root/finish_label");
	}
	// Use this for initialization
	void Start () {
finish.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	}
	/// <summary>
	/// Claiming player2 inside the guard makes later clicks, here or in fire1, fail the check while
	/// the flag stays set.
	/// </summary>
	void OnClick(){
		if (trig2.fire2 == true && back.player1 ==false && back.player2==false)
		   {
						lose1.dont1=true;
						lose2.dont2=true;
						back.player2=true;
			// The scene "cartoon" moves both blocks, while "cartoon 1" or "cartoon 2" moves only
			// the matching one.
			if(Application.loadedLevelName=="cartoon" ||Application.loadedLevelName=="cartoon 1"){
				GameObject.Find("UI Root/block1").transform.localPosition=new Vector3(-490,192,0);
					}
			if(Application.loadedLevelName=="cartoon" ||Application.loadedLevelName=="cartoon 2"){
					GameObject.Find("UI Root/block2").transform.localPosition=new Vector3(490,192,0);
								}
			Time.timeScale=0.7f;
			StartCoroutine(prepare());

	
		}

	}
	IEnumerator prepare(){
		GameObject.Find("Cowboy1").GetComponent<Animator>().SetBool("shoot",true);
		GameObject.Find("Cowboy_2").GetComponent<Animator>().SetBool("shoot",true);

		yield return new WaitForSeconds(0.2f);
		
		LeanTween.rotateX(GameObject.Find("Cowboy1"),-3,0.3f);
		LeanTween.rotateX(GameObject.Find("Cowboy_2"),-3,0.3f);

		if(Sound_menu.sound==1){
			GameObject.Find("UI Root/back").GetComponent<AudioSource>().PlayOneShot(shoot1);
				}

		yield return new WaitForSeconds(0.1f);
		

		LeanTween.rotateX(GameObject.Find("Cowboy1"),3,0.3f);
		LeanTween.rotateX(GameObject.Find("Cowboy_2"),3,0.3f);

		yield return new WaitForSeconds(0.1f);


		GameObject.Find("UI Root/dark").animation.Play();
		finish.SetActive(true);
		yield return new WaitForSeconds(0.5f);
				
		GameObject.Find("cartoon").animation.Play("deftake");
				yield return new WaitForSeconds(0.4f);
				
					GameObject.Find("Cowboy_2").GetComponent<Animator>().SetBool("prepare",false);
					GameObject.Find("Cowboy_2").GetComponent<Animator>().SetBool("shoot",false);
					GameObject.Find("Cowboy_2").GetComponent<Animator>().SetBool("start",true);
		// Reset after the last wait, so all 1.3 scaled seconds of waiting ran slowed, about 1.86
		// real seconds.
		Time.timeScale=1;
					GameObject.Find("Cowboy1").transform.localPosition=new Vector3(7.160817f,0.17f,2.674048f);
					GameObject.Find("Cowboy1").transform.localRotation=Quaternion.Euler(-90,90,30);
					GameObject.Find("Cowboy1").GetComponent<Animator>().SetBool("start",false);
					GameObject.Find("Cowboy1").GetComponent<Animator>().SetBool("dead",true);
				
				
				GameObject.Find("UI Root/start_label").GetComponent<UILabel>().text=Words.win2;
				GameObject.Find("UI Root/finish_label").GetComponent<UILabel>().text=Words.once_more;
		if(Sound_menu.sound==1){
			GameObject.Find("UI Root/back").GetComponent<AudioSource>().PlayOneShot(win);
				}
	}
}
