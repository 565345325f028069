using UnityEngine;

/// <summary>
/// The round's shared state: who has fired, and whether the bot's timer runs.
/// </summary>
public class back : MonoBehaviour {

	static public bool player1;
	static public bool player2;
	static public bool bot_start;

	// Use this for initialization
	void Start () {
		// Statics survive scene loads, so each round clears them here.
		player1=false;
		player2=false;
		bot_start=false;
	}
}
