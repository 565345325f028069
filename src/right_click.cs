/*
 * Drives the tutorial's forward arrow and owns the static state both arrows share. Update redraws
 * labels, arrow sprites, positions and collider sizes from page every frame. OnPress advances page
 * and switches the swipe demo and the looping animator coroutine for the new page. Statics outlive
 * a scene load, so Start resets them all each time the scene starts.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Forward arrow of the tutorial. It owns the shared state: page is the page shown, from 0 to 3,
/// and left_clicked steps it back down.
/// </summary>
public class right_click : MonoBehaviour {
	
	
	static public int page=0;
	static public bool rotat;
	/// <summary>
	/// When true, a running wait1 loop ends after its current cycle instead of restarting.
	/// </summary>
	static public bool stopwait1;
	/// <summary>
	/// Same as stopwait1, for the shoot1 loop.
	/// </summary>
	static public bool stopwait2;
	/// <summary>
	/// Set on each accepted release and cleared 2 s later by unblock; both arrows check it.
	/// </summary>
	static public bool block;
	
	void Start () {
		page=0;
		rotat=false;
		stopwait1=false;
		stopwait2=false;
		block=false;
	}
	
	// Update is called once per frame
	void Update () {
		Debug.Log("page= "+page);
		// The layout is reapplied every frame from page alone, so whichever arrow changed the
		// page, the next frame shows it.
		if (page==0)
		{
			
			GameObject.Find("UI Root/tutorial/Label2").GetComponent<UILabel>().text=Words.wait2;
			GameObject.Find("UI Root/tutorial/Label3").GetComponent<UILabel>().text=Words.fire;
			GameObject.Find("UI Root/tutorial/arrow1").GetComponent<UISprite>().enabled = false;
			GameObject.Find("UI Root/tutorial/arrow1").GetComponent<BoxCollider>().enabled = false;
			// Page 0 makes arrow2 the small forward arrow. Pages 1 and 2 give it the close sprite
			// and a larger collider, so page 0 must set the sprite and size back.
			GameObject.Find("UI Root/tutorial/arrow2").transform.localPosition=new Vector3(257,-229,0);
			GameObject.Find("UI Root/tutorial/arrow2").GetComponent<UISprite>().spriteName="arrow2";
			GameObject.Find("UI Root/tutorial/arrow2").GetComponent<BoxCollider>().size=new Vector3(90,64,1);
		}
		if (page==1)
		{

			GameObject.Find("UI Root/tutorial/Label2").GetComponent<UILabel>().text=Words.wait2_1;
			GameObject.Find("UI Root/tutorial/Label3").GetComponent<UILabel>().text=string.Empty;
			GameObject.Find("UI Root/tutorial/arrow1").GetComponent<UISprite>().enabled = true;
			GameObject.Find("UI Root/tutorial/arrow1").GetComponent<BoxCollider>().enabled = true;
			
			GameObject.Find("UI Root/tutorial/arrow2").GetComponent<UISprite>().enabled = true;
			GameObject.Find("UI Root/tutorial/arrow2").GetComponent<BoxCollider>().enabled = true;
			GameObject.Find("UI Root/tutorial/arrow2").transform.localPosition=new Vector3(-579,8,0);
			GameObject.Find("UI Root/tutorial/arrow2").GetComponent<UISprite>().spriteName="btn_close 1";
			GameObject.Find("UI Root/tutorial/arrow2").GetComponent<BoxCollider>().size=new Vector3(150,150,1);
		}
		if (page==2)
		{
			GameObject.Find("UI Root/tutorial/Label2").GetComponent<UILabel>().text=Words.wait2_2;
			GameObject.Find("UI Root/tutorial/arrow2").GetComponent<UISprite>().spriteName="btn_close 1";
			// Page 2 keeps page 1's position and raises the collider height to 400.
			GameObject.Find("UI Root/tutorial/arrow2").GetComponent<BoxCollider>().size=new Vector3(150,400,1);
		}
		if (page==3)
		{
			GameObject.Find("UI Root/tutorial/Label2").GetComponent<UILabel>().text=Words.wait2_2;
			// Page 3 hides arrow2 and turns its collider off, which ends forward steps at the last
			// page.
			GameObject.Find("UI Root/tutorial/arrow2").GetComponent<UISprite>().enabled = false;
			GameObject.Find("UI Root/tutorial/arrow2").GetComponent<BoxCollider>().enabled = false;
			GameObject.Find("UI Root/tutorial/arrow2").GetComponent<BoxCollider>().size=new Vector3(150,400,1);
		}
	}

	void OnPress(bool isPressed)
	{
		// Acts on release only, and only while the 2 s lock from unblock is off. The lock is shared
		// with the back arrow.
		if ((isPressed==false) && (!block))
		{
			// Example: on a release at page 0, block goes true, page becomes 1 and wait1 starts. A
			// second release within 2 s is ignored, and one after that moves to page 2 and starts
			// shoot1.
			block=true;
			StartCoroutine(unblock());
			// At page 3 a release only sets the lock, and the page stays at 3.
			if (page<3)
			{
				if (page==0)
				{
					page++;
				}
				else
				{
					page++;
				}
				if (page==0)
				{
					stopwait1=true;
					stopwait2=true;
					StopCoroutine(shoot1());
					StopCoroutine(wait1());
					GameObject.Find("UI Root/tutorial/tutor_swipe").animation.Stop();
					GameObject.Find("UI Root/tutorial/finger1").animation.Stop();
					GameObject.Find("UI Root/tutorial/tutor_swipe1").animation.Stop();
					GameObject.Find("UI Root/tutorial/finger2").animation.Stop();
					GameObject.Find("UI Root/tutorial/tutor_swipe").GetComponent<UISprite>().enabled=false;
					GameObject.Find("UI Root/tutorial/finger1").GetComponent<UISprite>().enabled=false;
					GameObject.Find("UI Root/tutorial/tutor_swipe1").GetComponent<UISprite>().enabled=false;
					GameObject.Find("UI Root/tutorial/finger2").GetComponent<UISprite>().enabled=false;
				}
				if (page==1)
				{
					// stopwait1 must be cleared before wait1 starts, because wait1 checks it after
					// each cycle and a stale true would end the new loop after one cycle.
					stopwait1=false;
					stopwait2=true;
					StopCoroutine(shoot1());
					if (!stopwait1)
					{
						StartCoroutine(wait1());
					}
					GameObject.Find("UI Root/tutorial/tutor_swipe").animation.Play();
					GameObject.Find("UI Root/tutorial/finger1").animation.Play();
					GameObject.Find("UI Root/tutorial/tutor_swipe1").animation.Stop();
					GameObject.Find("UI Root/tutorial/finger2").animation.Stop();
					GameObject.Find("UI Root/tutorial/tutor_swipe").GetComponent<UISprite>().enabled=true;
					GameObject.Find("UI Root/tutorial/finger1").GetComponent<UISprite>().enabled=true;
					GameObject.Find("UI Root/tutorial/tutor_swipe1").GetComponent<UISprite>().enabled=false;
					GameObject.Find("UI Root/tutorial/finger2").GetComponent<UISprite>().enabled=false;
				}
				if (page==2)
				{
					// Page 2 swaps demos: the wait loop is flagged to end, shoot1 starts with its
					// flag cleared, and the second swipe sprite and finger replace the first.
					stopwait1=true;
					stopwait2=false;
					StopCoroutine(wait1());
					if (!stopwait2)
					{
						StartCoroutine(shoot1());
					}
					GameObject.Find("UI Root/tutorial/tutor_swipe").animation.Stop();
					GameObject.Find("UI Root/tutorial/finger1").animation.Stop();
					GameObject.Find("UI Root/tutorial/tutor_swipe1").animation.Play();
					GameObject.Find("UI Root/tutorial/finger2").animation.Play();
					GameObject.Find("UI Root/tutorial/tutor_swipe").GetComponent<UISprite>().enabled=false;
					GameObject.Find("UI Root/tutorial/finger1").GetComponent<UISprite>().enabled=false;
					GameObject.Find("UI Root/tutorial/tutor_swipe1").GetComponent<UISprite>().enabled=true;
					GameObject.Find("UI Root/tutorial/finger2").GetComponent<UISprite>().enabled=true;
				}
				if (page==3)
				{
					// Reaching page 3 moves close_tut and play_label in after 0.5 s, through
					// waitplz.
					StartCoroutine(waitplz());
				}
			}
		}
    }
	
	/// <summary>
	/// Each cycle lasts 3 s, toggling start and prepare on CowboyTest at 1.5 s and 3 s, and it
	/// restarts itself while stopwait1 is false.
	/// </summary>
	IEnumerator wait1()
	{
		yield return new WaitForSeconds(1.5f);
		GameObject.Find("CowboyTest").GetComponent<Animator>().SetBool("start",false);
		GameObject.Find("CowboyTest").GetComponent<Animator>().SetBool("prepare",true);
		yield return new WaitForSeconds(1.5f);
		GameObject.Find("CowboyTest").GetComponent<Animator>().SetBool("prepare",false);
		GameObject.Find("CowboyTest").GetComponent<Animator>().SetBool("start",true);
		if (!stopwait1)
		{
			StartCoroutine(wait1());
		}
	}
	
	/// <summary>
	/// Each cycle lasts 2 s: at 0.6 s prepare and shoot turn on and start turns off, at 2 s they
	/// revert, and the loop repeats while stopwait2 is false.
	/// </summary>
	IEnumerator shoot1()
	{
		yield return new WaitForSeconds(0.6f);
		GameObject.Find("CowboyTest").GetComponent<Animator>().SetBool("start",false);
		GameObject.Find("CowboyTest").GetComponent<Animator>().SetBool("prepare",true);
		GameObject.Find("CowboyTest").GetComponent<Animator>().SetBool("shoot",true);
		yield return new WaitForSeconds(1.4f);
		GameObject.Find("CowboyTest").GetComponent<Animator>().SetBool("shoot",false);
		GameObject.Find("CowboyTest").GetComponent<Animator>().SetBool("prepare",false);
		GameObject.Find("CowboyTest").GetComponent<Animator>().SetBool("start",true);
		if (!stopwait2)
		{
			StartCoroutine(shoot1());
		}
	}
	
	/// <summary>
	/// Tweens close_tut and play_label to local (-180, -235) over 0.5 s, after a 0.5 s wait.
	/// </summary>
	IEnumerator waitplz()
	{
		yield return new WaitForSeconds(0.5f);
		LeanTween.moveLocalX(GameObject.Find("UI Root/tutorial/close_tut"), -180, 0.5f);
		LeanTween.moveLocalX(GameObject.Find("UI Root/tutorial/play_label"), -180, 0.5f);
		LeanTween.moveLocalY(GameObject.Find("UI Root/tutorial/close_tut"), -235, 0.5f);
		LeanTween.moveLocalY(GameObject.Find("UI Root/tutorial/play_label"), -235, 0.5f);
	}
	/// <summary>
	/// Clears the shared lock 2 s after the accepted release that started it.
	/// </summary>
	IEnumerator unblock()
	{
		yield return new WaitForSeconds(2.0f);
		block=false;
	}
}
