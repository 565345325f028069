/*
 * On click, plays the play button's animation and turns its collider off so it can't be clicked
 * again, then enables colliders on the one-player and two-player buttons and plays their
 * animations.
 */
using UnityEngine;

public class start_click : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	void OnClick() {
		
		GameObject.Find("UI Root/play").animation.Play();
		GameObject.Find("UI Root/play").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find("UI Root/1 player").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find("UI Root/2 players").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find("UI Root/1 player").animation.Play();
		GameObject.Find("UI Root/2 players").animation.Play();
		
	}
}
