using UnityEngine;

public class right_hand : MonoBehaviour {


	/// <summary>
	/// In "cartoon 2" with the tutorial switched off, this moves cartoon/Cube to its fixed spot and
	/// hides swipe1 before Start runs.
	/// </summary>
	void Awake()
	{
		if (Application.loadedLevelName=="cartoon 2")
		{
			if (tutorial.tutorial_off)
			{
				GameObject.Find("cartoon/Cube").transform.localPosition=new Vector3(14.52742f,3.52f,1.029455f);
				close_tut.swipe1.SetActive(false);
			}
		}
	}
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	
	/// <summary>
	/// Loads "cartoon 2"; static flags such as tutorial.tutorial_off carry over.
	/// </summary>
	void OnClick() {
		
		Application.LoadLevel("cartoon 2");
		
	}
}
