using UnityEngine;

public class tutrep : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	
	/// <summary>
	/// Clears tutorial_off and reloads the current scene so the tutorial plays again. Outside the
	/// three duel scenes nothing reloads, though the flag is still cleared.
	/// </summary>
	void OnClick() {

		tutorial.tutorial_off=false;
		
		if (Application.loadedLevelName=="cartoon")
		{
			Application.LoadLevel("cartoon");
		}
		if (Application.loadedLevelName=="cartoon 1")
		{
			Application.LoadLevel("cartoon 1");
		}
		if (Application.loadedLevelName=="cartoon 2")
		{
			Application.LoadLevel("cartoon 2");
		}
	}
}
