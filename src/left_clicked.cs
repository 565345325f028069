/*
 * Drives the tutorial's back arrow through static fields of right_click: page, the block lock and
 * the stopwait1 and stopwait2 loop flags. Update sets arrow sprites and colliders from page every
 * frame, and OnPress steps page down, then swaps which swipe demo and which animator loop runs.
 * wait1 and shoot1 restart themselves after each cycle until their flag is set.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Back arrow of the tutorial. It steps the shared page counter right_click.page down and rebuilds
/// the demo for the page it lands on. It never goes below page 0.
/// </summary>
public class left_clicked : MonoBehaviour {
	
	static public bool rotati=false;
	// Use this for initialization
	void Start () {
		rotati=true;

	}
	
	// Update is called once per frame
	void Update () {
	// On page 0 the back arrow's sprite and collider are both off, so it can neither be seen nor
	// tapped.
	if (right_click.page==0)
		{
			GameObject.Find("UI Root/tutorial/arrow1").GetComponent<UISprite>().enabled = false;
			GameObject.Find("UI Root/tutorial/arrow1").GetComponent<BoxCollider>().enabled = false;
		
		}
	if (right_click.page==1)
		{
			
			
			GameObject.Find("UI Root/tutorial/arrow1").GetComponent<UISprite>().enabled = true;
			GameObject.Find("UI Root/tutorial/arrow1").GetComponent<BoxCollider>().enabled = true;
			
			GameObject.Find("UI Root/tutorial/arrow2").GetComponent<UISprite>().enabled = true;
			GameObject.Find("UI Root/tutorial/arrow2").GetComponent<BoxCollider>().enabled = true;
		}
	// Back on page 2 from page 3, the forward arrow that page 3 hid is shown again.
	if (right_click.page==2)
		{
			GameObject.Find("UI Root/tutorial/arrow2").GetComponent<UISprite>().enabled = true;
			GameObject.Find("UI Root/tutorial/arrow2").GetComponent<BoxCollider>().enabled = true;
		}
	}
	void OnPress(bool isPressed)
	{
		// Acts on release only. block is shared with right_click, so a tap on either arrow locks
		// both arrows for the 2 seconds that unblock waits.
		if ((isPressed==false) && (!right_click.block))
		{
			// block is set before unblock starts, so a second release within the same 2 seconds
			// fails the check above.
			right_click.block=true;
			StartCoroutine(unblock());
			// At page 0 nothing changes, which keeps page from going below 0.
			if (right_click.page>0)
			{
				if (right_click.page==3)
				{
					right_click.page--;
				}
				else
				{
					right_click.page--;
				}
				// Back on page 0, both flags are set, so whichever demo loop is running ends after
				// its current cycle, and all four swipe sprites are stopped and hidden.
				if (right_click.page==0)
				{
					right_click.stopwait1=true;
					right_click.stopwait2=true;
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
				if (right_click.page==1)
				{
					// Page 1 shows the first demo: stopwait1 is cleared before wait1 starts so
					// that loop keeps restarting, and stopwait2 is set so the shoot loop ends
					// after its current 2 s cycle.
					right_click.stopwait1=false;
					right_click.stopwait2=true;
					StopCoroutine(shoot1());
					if (!right_click.stopwait1)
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
				if (right_click.page==2)
				{
					// Page 2 is the mirror case: the wait loop is flagged to end, and shoot1 is
					// started with its flag cleared.
					right_click.stopwait1=true;
					right_click.stopwait2=false;
					StopCoroutine(wait1());
					if (!right_click.stopwait2)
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
					StartCoroutine(waitplz());
				}
				if (right_click.page==3)
				{
					right_click.page-=2;
				}
				
				
				
			}
		}
  	}
	/// <summary>
	/// One cycle takes 3 s: after 1.5 s start goes false and prepare true, and after 1.5 s more
	/// they swap back. The flag is read on right_click, so either arrow can end this loop.
	/// </summary>
	IEnumerator wait1()
	{
		yield return new WaitForSeconds(1.5f);
		GameObject.Find("CowboyTest").GetComponent<Animator>().SetBool("start",false);
		GameObject.Find("CowboyTest").GetComponent<Animator>().SetBool("prepare",true);
		yield return new WaitForSeconds(1.5f);
		GameObject.Find("CowboyTest").GetComponent<Animator>().SetBool("prepare",false);
		GameObject.Find("CowboyTest").GetComponent<Animator>().SetBool("start",true);
		if (!right_click.stopwait1)
		{
			StartCoroutine(wait1());
		}
	}
	
	/// <summary>
	/// One cycle takes 2 s: after 0.6 s prepare and shoot go true with start false, and after 1.4 s
	/// more all three swap back.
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
		if (!right_click.stopwait2)
		{
			StartCoroutine(shoot1());
		}
	}
	/// <summary>
	/// Waits 0.5 s, then tweens close_tut and play_label to local x -180 and y -235 over 0.5 s,
	/// with the X and Y tweens started together.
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
	/// block is static on right_click, so this releases the lock for both arrows.
	/// </summary>
	IEnumerator unblock()
	{
		yield return new WaitForSeconds(2.0f);
		right_click.block=false;
	}
}
