using UnityEngine;

public class play_game : MonoBehaviour {
	/// <summary>
	/// In "cartoon" with the tutorial off, this moves cartoon/Cube to its fixed spot. Unlike the
	/// other two scenes, no swipe is hidden.
	/// </summary>
	void Awake()
	{
		if (Application.loadedLevelName=="cartoon")
		{
			if (tutorial.tutorial_off)
			{
				GameObject.Find("cartoon/Cube").transform.localPosition=new Vector3(14.52742f,3.52f,1.029455f);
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
	/// Reloads "cartoon" from scratch.
	/// </summary>
	void OnClick() {
		
		Application.LoadLevel("cartoon");
		
	}
}
