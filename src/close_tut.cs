/*
 * Shows the tutorial overlay when the scene starts. The first click hides it, moves the scene's
 * Cube to its play position, starts the bot and shows the swipe controls that suit the loaded
 * level. Awake finds the scene objects and keeps them in static fields, so Start and OnClick
 * depend on it having run first. Tutorial state is shared through the static close_tutor flag and
 * tutorial.tutorial_off.
 */
using UnityEngine;
using System.Collections;

public class close_tut : MonoBehaviour 
{
	public static bool close_tutor;
	public static GameObject tutor = null;
	
	public static GameObject swipe1;
	public static GameObject swipe2;
	
	public static GameObject tutor_swipe;
	public static GameObject finger1;

	public AudioClip rascheh1;
	public AudioClip shoot1;

	void Awake()
	{
		// While the tutorial has not been dismissed, the Cube is moved to its tutorial spot, and
		// OnClick later moves it back.
		if (!tutorial.tutorial_off)
		{
			GameObject.Find("cartoon/Cube").transform.localPosition = new Vector3(-5.45f, 2.82f, 2.9f);
		}
		
		tutor_swipe = GameObject.Find("UI Root/tutorial/tutor_swipe");
		finger1 = GameObject.Find("UI Root/tutorial/finger1");
		
		swipe1 = GameObject.Find("UI Root/swipe1");
		swipe2 = GameObject.Find("UI Root/swipe2");

		tutor = GameObject.Find("UI Root/tutorial");
		GameObject.Find("UI Root/tutorial/Label2").GetComponent<UILabel>().text = Words.wait2;
		GameObject.Find("UI Root/tutorial/Label3").GetComponent<UILabel>().text = Words.fire;
		GameObject.Find("UI Root/tutorial/play_label").GetComponent<UILabel>().text = Words.play;
	}

	void Start()
	{
		swipe1.SetActive(false);
		swipe2.SetActive(false);

		tutor.SetActive(true);
		StartCoroutine(anim2());
		StartCoroutine(anim3());
		StartCoroutine(anim4());
		StartCoroutine(stop());
		// This is reset here because a static flag keeps its value from an earlier scene.
		close_tutor = false;
		tutor_swipe.SetActive(true);
		finger1.SetActive(true);
	}

	void Update ()
	{
	}

	void  OnClick()
	{
		// Level "cartoon" uses both blocks and both swipe controls, "cartoon 1" uses only the
		// first pair and "cartoon 2" only the second.
		if (Application.loadedLevelName == "cartoon" || Application.loadedLevelName == "cartoon 1")
		{
			GameObject.Find("UI Root/block1").transform.localPosition = new Vector3(-490, 192, 0);
		}
		
		if (Application.loadedLevelName == "cartoon" || Application.loadedLevelName == "cartoon 2")
		{
			GameObject.Find("UI Root/block2").transform.localPosition = new Vector3(490, 192, 0);
		}
		// Only the first click dismisses the tutorial. Later clicks still place the blocks but
		// skip this branch, since close_tutor stays true.
		if (!close_tutor)
		{
			GameObject.Find("cartoon/Cube").transform.localPosition = new Vector3(14.52742f, 3.52f, 1.029455f);
			tutor.SetActive(false);
			back.bot_start=true;

			if (Application.loadedLevelName == "cartoon" || Application.loadedLevelName == "cartoon 1")
				swipe1.SetActive(true);

			if (Application.loadedLevelName == "cartoon" || Application.loadedLevelName == "cartoon 2")
				swipe2.SetActive(true);
		}

		close_tutor = true;
		// Because this static stays set, Awake in a reloaded scene leaves the Cube where it is.
		tutorial.tutorial_off = true;
	}

	IEnumerator anim2()
	{
		yield return new WaitForSeconds(1.15f);
	}

	IEnumerator anim3()
	{
		yield return new WaitForSeconds(2.3f);
	}

	IEnumerator anim4()
	{
		yield return new WaitForSeconds(3f);
	}

	IEnumerator anim5()
	{
		yield return new WaitForSeconds(3.5f);
		GameObject.Find("CowboyTest").GetComponent<Animator>().SetBool("prepare", true);
	}

	IEnumerator anim6()
	{
		yield return new WaitForSeconds(4.2f);
		GameObject.Find("CowboyTest").GetComponent<Animator>().SetBool("shoot", true);
		yield return new WaitForSeconds(0.2f);
		LeanTween.rotateX(GameObject.Find("CowboyTest"), -3, 0.3f);
		yield return new WaitForSeconds(0.1f);
		LeanTween.rotateX(GameObject.Find("CowboyTest"), 3, 0.3f);
	}

	IEnumerator stop()
	{
		yield return new WaitForSeconds(4.9f);
		StopCoroutine(anim2());
		StopCoroutine(anim3());
		StopCoroutine(anim4());
	}

	IEnumerator waitplz()
	{
		yield return new WaitForSeconds(6f);
		LeanTween.moveLocalX(GameObject.Find("UI Root/tutorial/close_tut"), 150, 0.5f);
		LeanTween.moveLocalX(GameObject.Find("UI Root/tutorial/play_label"), 150, 0.5f);
		LeanTween.moveLocalY(GameObject.Find("UI Root/tutorial/close_tut"), -366, 0.5f);
		LeanTween.moveLocalY(GameObject.Find("UI Root/tutorial/play_label"), -366, 0.5f);
	}
}
