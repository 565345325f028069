/*
 * Handles player 2's losing tap the same way lose1 handles player 1's, using block2 and
 * fire2player or fire2. It sets lose1.dont1, so player 1's lose tap is ignored afterwards. While
 * losep2 is set, Update writes the wait string picked by t every frame.
 */
using UnityEngine;

public class lose2 : MonoBehaviour {
	public AudioClip lose;
	static public bool losep2=false;
	static public bool dont2;
	int t;
	
	// Use this for initialization
	void Start () {
		
		losep2=false;
		dont2=false;
		// t is 1, 2 or 3, since the int form of Random.Range excludes its upper bound 4.
		t=UnityEngine.Random.Range(1,4);
	}
	
	// Update is called once per frame
	void Update () {
		
		if (losep2)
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
		
		if ((!losep2)&&(!dont2))
		{	
			if (Sound_menu.sound==1)
			{
				GameObject.Find("UI Root/block2").GetComponent<AudioSource>().PlayOneShot(lose);
			}
			if ((Application.loadedLevelName=="cartoon 1") || (Application.loadedLevelName=="cartoon 2"))
			{
				fire2player.finish.SetActive(true);
			}
			if (Application.loadedLevelName=="cartoon")
			{
				fire2.finish.SetActive(true);
			}
			GameObject.Find("UI Root/finish_label").GetComponent<UILabel>().text=Words.once_more;
			losep2=true;
			lose1.dont1=true;
			back.player1=true;
			back.player2=true;
		}
		
	}
}
