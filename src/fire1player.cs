/*
 * Runs a duel in which the player's click fires for Cowboy1 and a timed bot fires for Cowboy_2,
 * and the first to fire wins. Update starts waitbot, and waitbot starts bot after two random
 * delays. The two sides shut each other out: the click clears back.bot_start, which bot requires,
 * and bot claims back.player2, which fails the click's guard. prepare ends with Cowboy_2 dead and
 * the you_win text, and bot ends with Cowboy1 dead and the you_lose text.
 */
using UnityEngine;
using System.Collections;

public class fire1player : MonoBehaviour {
public AudioClip rascheh1;
public AudioClip rascheh2;
public AudioClip shoot1;
public AudioClip shoot2;
public AudioClip win;
/// <summary>
/// Cached in Awake while the label is still active, since GameObject.Find skips inactive objects.
/// Start then hides it until a shot sequence shows it again.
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
		// Update runs every frame, so timer lets the first frame that sees bot_start start the
		// round's one waitbot; bot() then fires only if bot_start is still true.
		if(back.bot_start==true && !timer)
		{
		timer=true;
		StartCoroutine(waitbot());
		}
	}
	void OnClick(){
				if (trig1.fire1 == true && back.player1 ==false && back.player2==false)
				   {
						lose1.dont1=true;
						lose2.dont2=true;
						back.player1=true;
			if(Application.loadedLevelName=="cartoon" ||Application.loadedLevelName=="cartoon 1"){
				GameObject.Find("UI Root/block1").transform.localPosition=new Vector3(-490,192,0);
					}
			if(Application.loadedLevelName=="cartoon" ||Application.loadedLevelName=="cartoon 2"){
					GameObject.Find("UI Root/block2").transform.localPosition=new Vector3(490,192,0);
								}

						// Clearing bot_start here makes a pending bot() skip its shot. Together
						// with player1 being set above, this decides the round for the player.
						back.bot_start=false;
				Time.timeScale=0.7f;
				
				StartCoroutine(prepare());

				}



			}
	
	 IEnumerator prepare(){
		GameObject.Find("Cowboy1").GetComponent<Animator>().SetBool("shoot",true);
		GameObject.Find("Cowboy_2").GetComponent<Animator>().SetBool("shoot",true);

		// The waits run on scaled time, so under the 0.7 scale this 0.2 s wait takes about 0.29
		// real seconds. timeScale is restored only near the end.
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
				Time.timeScale=1;
					GameObject.Find("Cowboy_2").transform.localPosition=new Vector3(14.84f,0.17f,2.674048f);
					GameObject.Find("Cowboy_2").transform.localRotation=Quaternion.Euler(-90,270,30);
					GameObject.Find("Cowboy_2").GetComponent<Animator>().SetBool("start",false);
					GameObject.Find("Cowboy_2").GetComponent<Animator>().SetBool("dead",true);
				
				
				GameObject.Find("UI Root/start_label").GetComponent<UILabel>().text=Words.you_win;
				GameObject.Find("UI Root/finish_label").GetComponent<UILabel>().text=Words.once_more;
				Debug.Log ("player win");
			if(Sound_menu.sound==1){
						GameObject.Find("UI Root/back").GetComponent<AudioSource>().PlayOneShot(win);
					}
				}


	 /// <summary>
	 /// The check runs before the first yield, so it happens in the same frame that StartCoroutine
	 /// is called. If the player has already fired, bot_start is false and the coroutine ends
	 /// without doing anything.
	 /// </summary>
	 IEnumerator bot(){

					if(back.bot_start==true){
							back.player2=true;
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
								
									GameObject.Find("Cowboy_2").GetComponent<Animator>().SetBool("prepare",false);
									GameObject.Find("Cowboy_2").GetComponent<Animator>().SetBool("shoot",false);
							GameObject.Find("Cowboy_2").GetComponent<Animator>().SetBool("start",true);
								Time.timeScale=1;
									// Places the losing Cowboy1 in a fixed pose before its dead
									// flag is set, as prepare does for Cowboy_2.
									GameObject.Find("Cowboy1").transform.localPosition=new Vector3(7.160817f,0.17f,2.674048f);
									GameObject.Find("Cowboy1").transform.localRotation=Quaternion.Euler(-90,90,30);
							GameObject.Find("Cowboy1").GetComponent<Animator>().SetBool("start",false);
							GameObject.Find("Cowboy1").GetComponent<Animator>().SetBool("dead",true);
								
								
								GameObject.Find("UI Root/start_label").GetComponent<UILabel>().text=Words.you_lose;
								GameObject.Find("UI Root/finish_label").GetComponent<UILabel>().text=Words.once_more;
								Debug.Log ("bot win");
							if(Sound_menu.sound==1){
								GameObject.Find("UI Root/back").GetComponent<AudioSource>().PlayOneShot(win);
									}
								}
				
				}
	
	IEnumerator waitbot(){

		// Uses scaled time. If the player fires first, timeScale becomes 0.7, so the timer, if still
		// running, also slows down.
		yield return new WaitForSeconds(Random.Range(0.05f,0.55f));

		GameObject.Find("Cowboy_2").GetComponent<Animator>().SetBool("prepare",true);

		// Together the two random waits put the bot's shot 0.8 to 1.8 scaled seconds after
		// bot_start is seen. For example, rolls of 0.3 and 1.0 give 1.3 s.
		yield return new WaitForSeconds(Random.Range(0.75f,1.25f));

		StartCoroutine(bot());
	}
}
