/*
 * Resolves a click that fires for Cowboy1. OnClick checks that trig1.fire1 is set and that neither
 * back.player1 nor back.player2 is claimed, then claims player1, moves the UI blocks for the
 * scene, slows time and runs prepare. prepare plays both cowboys' shot animation and tilt, darkens
 * the screen and shows the cached finish label. It then returns Cowboy1 to its start state, poses
 * Cowboy_2 dead and shows the win1 text.
 */
using UnityEngine;
using System.Collections;

public class fire1 : MonoBehaviour {
public AudioClip rascheh1;
public AudioClip rascheh2;
public AudioClip shoot1;
public AudioClip shoot2;
public AudioClip win;
public static GameObject finish;
	/// <summary>
	/// GameObject.Find skips inactive objects, so the label is cached here before Start hides it.
	/// </summary>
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
	/// Setting back.player1 inside the guard makes any later click, here or in fire2, fail the
	/// check, so only one shot sequence starts.
	/// </summary>
	void OnClick(){
		if (trig1.fire1 == true && back.player1 ==false && back.player2==false)
		   {
						lose1.dont1=true;
						lose2.dont2=true;
						back.player1=true;
			// The scene "cartoon" moves both blocks, "cartoon 1" moves only block1 and "cartoon 2"
			// moves only block2. Any other scene moves neither.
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

		// WaitForSeconds uses scaled time, so at 0.7 the five waits (1.3 s in total) last about
		// 1.86 real seconds.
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
				
					GameObject.Find("Cowboy1").GetComponent<Animator>().SetBool("prepare",false);
					GameObject.Find("Cowboy1").GetComponent<Animator>().SetBool("shoot",false);
					GameObject.Find("Cowboy1").GetComponent<Animator>().SetBool("start",true);
				// timeScale returns to 1 only here, after the last wait.
				Time.timeScale=1;
					GameObject.Find("Cowboy_2").transform.localPosition=new Vector3(14.84f,0.17f,2.674048f);
					GameObject.Find("Cowboy_2").transform.localRotation=Quaternion.Euler(-90,270,30);
					GameObject.Find("Cowboy_2").GetComponent<Animator>().SetBool("start",false);
					GameObject.Find("Cowboy_2").GetComponent<Animator>().SetBool("dead",true);
				
				
				GameObject.Find("UI Root/start_label").GetComponent<UILabel>().text=Words.win1;
				GameObject.Find("UI Root/finish_label").GetComponent<UILabel>().text=Words.once_more;
	if(Sound_menu.sound==1){
		GameObject.Find("UI Root/back").GetComponent<AudioSource>().PlayOneShot(win);
		}
}

}
