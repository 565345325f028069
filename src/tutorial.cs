using UnityEngine;

public class tutorial : MonoBehaviour {

	/// <summary>
	/// This is static, so it survives scene loads. While it is false, the tutorial shows on loading
	/// a duel scene.
	/// </summary>
	static public bool tutorial_off=false;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
