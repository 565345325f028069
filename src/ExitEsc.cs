/*
 * Fills the menu scene's labels with text from Words on start, and each frame turns Escape into
 * loading the menu scene or, in build index 0, quitting.
 */
using UnityEngine;


public class ExitEsc : MonoBehaviour
{

     void Start()
    {
        // Label lookup runs only in the scene named "menu".
        if (Application.loadedLevelName == "menu")
        {
            GameObject.Find("UI Root/1 player").GetComponent<UILabel>().text = Words.player1;

            GameObject.Find("UI Root/2 players").GetComponent<UILabel>().text = Words.player2;

            GameObject.Find("UI Root/left hand").GetComponent<UILabel>().text = Words.left_hand;

            GameObject.Find("UI Root/right hand").GetComponent<UILabel>().text = Words.right_hand;
        } 
    }
	// Update is called once per frame
	void Update ()
	{
	    if (Input.GetKeyDown("escape"))
	    {
            // This check uses the build index, not the scene name.
            if (Application.loadedLevel != 0)
	        {
	            Application.LoadLevel("menu");
	        }
            else
	        {
                Application.Quit();
            }
	    }
	}
}
