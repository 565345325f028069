/*
 * Handles player 1's losing tap. The first accepted OnClick plays the lose sound when sound is on,
 * shows the scene's finish object, sets the finish label and locks out player 2 through
 * lose2.dont2. After that, Update keeps writing one of three wait strings to the start label.
 */
using UnityEngine;

public class lose1 : MonoBehaviour {
	

	public AudioClip lose;
	static public bool losep1=false;
	static public bool dont1;
	int t;

	// Use this for initialization
	void Start () {
		losep1=false;
		dont1=false;
		// Random.Range with int bounds excludes the top, so t is 1, 2 or 3, one for each Words
		// wait string.
		t=UnityEngine.Random.Range(1,4);
	}
	
	// Update is called once per frame
	void Update () {
	
	if (losep1)
		{
		if (t==1)
			{
			GameObject.Find("UI Root/start_label").GetComponent<UILabel>().text=Words.wait1;
			}
		if (t==2)
			{
			GameObject.Find("UI Root/start_label").GetComponent<UILabel>().text=Words.wait2;
			}
		if (t==3)
			{
			GameObject.Find("UI Root/start_label").GetComponent<UILabel>().text=Words.wait3;
			}
		}
	}
	void OnClick() {
		
		if ((!losep1)&&(!dont1))
		{
			if (Sound_menu.sound==1)
			{
				GameObject.Find("UI Root/block1").GetComponent<AudioSource>().PlayOneShot(lose);
			}
			if ((Application.loadedLevelName=="cartoon 1") || (Application.loadedLevelName=="cartoon 2"))
			{
				fire1player.finish.SetActive(true);
			}
			if (Application.loadedLevelName=="cartoon")
			{
				fire1.finish.SetActive(true);
			}
			GameObject.Find("UI Root/finish_label").GetComponent<UILabel>().text=Words.once_more;
			losep1=true;
			lose2.dont2=true;
			back.player1=true;
			back.player2=true;
		}
		
	}
}
