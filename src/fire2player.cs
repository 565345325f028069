/*
 * Runs the duel with the player's click firing for Cowboy_2 and a bot firing for Cowboy1, the
 * reverse of fire1player. Update starts waitbot, which readies Cowboy1 and, after a second random
 * delay, starts bot. OnClick claims back.player2 and clears bot_start, so a pending bot shot is
 * skipped. bot claims back.player1, which makes the click's guard fail. Only the player's path
 * slows time to 0.7, and each path ends with the loser posed dead and you_win or you_lose shown.
 */
using UnityEngine;
using System.Collections;

public class fire2player : MonoBehaviour {
public AudioClip rascheh1;
public AudioClip rascheh2;
public AudioClip shoot1;
public AudioClip shoot2;
public AudioClip win;
/// <summary>
/// Cached in Awake while the label is active, because GameObject.Find skips inactive objects and
/// Start hides the label.
/// </summary>
public static GameObject finish;
/// <summary>
/// Only ever set to true in this class, so each instance starts at most one waitbot.
/// </summary>
bool timer;
	void Awake() {
finish = GameObject.Find("UI Root/finish_label");
	}
	// Use this for initialization
	void Start () {
finish.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
		// As in fire1player, timer starts the round's one waitbot on the first frame that sees
		// bot_start.
		if(back.bot_start==true && !timer)
		{
			timer=true;
			StartCoroutine(waitbot());
		}
	}
	void OnClick(){
				if (trig2.fire2 == true && back.player1 ==false && back.player2==false)
				   {
						lose1.dont1=true;
						lose2.dont2=true;
						back.player2=true;
			if(Application.loadedLevelName=="cartoon" ||Application.loadedLevelName=="cartoon 1"){
				GameObject.Find("UI Root/block1").transform.localPosition=new Vector3(-490,192,0);
					}
			if(Application.loadedLevelName=="cartoon" ||Application.loadedLevelName=="cartoon 2"){
					GameObject.Find("UI Root/block2").transform.localPosition=new Vector3(490,192,0);
								}


						// This must happen before the bot's delays run out. Once it is cleared,
						// bot() finds bot_start false and exits without firing.
						back.bot_start=false;
						Time.timeScale=0.7f;
						
						StartCoroutine(prepare());

				}

						



			}
	
	/// <summary>
	/// Plays the player's win: the shot animation and tilt on both cowboys, then the dark overlay
	/// and finish label, then Cowboy1 posed dead. Its 1.3 scaled seconds of waits last about 1.86
	/// real seconds under the 0.7 scale set by OnClick.
	/// </summary>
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
		Time.timeScale=1;
					GameObject.Find("Cowboy1").transform.localPosition=new Vector3(7.160817f,0.17f,2.674048f);
					GameObject.Find("Cowboy1").transform.localRotation=Quaternion.Euler(-90,90,30);
					GameObject.Find("Cowboy1").GetComponent<Animator>().SetBool("start",false);
					GameObject.Find("Cowboy1").GetComponent<Animator>().SetBool("dead",true);
				
				
				GameObject.Find("UI Root/start_label").GetComponent<UILabel>().text=Words.you_win;
				GameObject.Find("UI Root/finish_label").GetComponent<UILabel>().text=Words.once_more;
				Debug.Log ("player win");
	if(Sound_menu.sound==1){
		GameObject.Find("UI Root/back").GetComponent<AudioSource>().PlayOneShot(win);
		}
	}


	 /// <summary>
	 /// Bot shot for Cowboy1. It fires only if nobody has fired yet, and bot_start is cleared at
	 /// once.
	 /// </summary>
	 IEnumerator bot(){

		if(back.bot_start==true){
			back.player1=true;
			back.bot_start=false;
						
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
								
				GameObject.Find("Cowboy1").GetComponent<Animator>().SetBool("prepare",false);
				GameObject.Find("Cowboy1").GetComponent<Animator>().SetBool("shoot",false);
				GameObject.Find("Cowboy1").GetComponent<Animator>().SetBool("start",true);
				// bot() does not lower timeScale first, so its waits run at whatever scale is in
				// force, and this line simply sets it to 1.
				Time.timeScale=1;
				GameObject.Find("Cowboy_2").transform.localPosition=new Vector3(14.84f,0.17f,2.674048f);
				GameObject.Find("Cowboy_2").transform.localRotation=Quaternion.Euler(-90,270,30);
				GameObject.Find("Cowboy_2").GetComponent<Animator>().SetBool("start",false);
				GameObject.Find("Cowboy_2").GetComponent<Animator>().SetBool("dead",true);
								
								
				GameObject.Find("UI Root/start_label").GetComponent<UILabel>().text=Words.you_lose;
				GameObject.Find("UI Root/finish_label").GetComponent<UILabel>().text=Words.once_more;
				Debug.Log ("bot win");
				if(Sound_menu.sound==1){
					GameObject.Find("UI Root/back").GetComponent<AudioSource>().PlayOneShot(win);
					}
				}
			
				}

	IEnumerator waitbot(){

		// Between 0.05 and 0.55 scaled seconds pass before Cowboy1 is readied. A click during this
		// time slows the rest, as timeScale becomes 0.7.
		yield return new WaitForSeconds(Random.Range(0.05f,0.55f));

		GameObject.Find("Cowboy1").GetComponent<Animator>().SetBool("prepare",true);

		// The total delay from bot_start to the bot's shot is 0.8 to 1.8 scaled seconds. For
		// example, 0.2 followed by 1.1 gives 1.3.
		yield return new WaitForSeconds(Random.Range(0.75f,1.25f));

		StartCoroutine(bot());
	}
}
