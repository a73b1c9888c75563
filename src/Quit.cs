/*
 * Keeps itself alive across scene loads and turns the Escape key into a back action for each
 * scene. In Menu it shows or hides a panel named QuitPanel; FidgetSelection, and InGame before any
 * swipe, return to Menu; Store loads the scene named in CanVasEvent.toStore.
 */
using UnityEngine;

public class Quit : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
        // Without this the Escape handling would end at the first scene change.
        DontDestroyOnLoad(gameObject);
	}
	
	// Update is called once per frame
	void Update ()
	{
	    if (Input.GetKeyDown(KeyCode.Escape))
	    {
            if (Application.loadedLevelName == "Menu" && GameObject.Find("QuitPanel"))
	        {
	            // A scale of one means shown. Any other scale, not just zero, counts as hidden and
	            // gets set to one.
	            if (GameObject.Find("QuitPanel").transform.localScale == Vector3.one)
	            {
	                GameObject.Find("QuitPanel").transform.localScale = Vector3.zero;
	            }
	            else
	            {
                    GameObject.Find("QuitPanel").transform.localScale = Vector3.one;
                }
	        }

            if (Application.loadedLevelName == "FidgetSelection")
	        {
	            Application.LoadLevel("Menu");
	        }

            if (Application.loadedLevelName == "Store")
            {
                Application.LoadLevel(CanVasEvent.toStore);
            }

            if (Application.loadedLevelName == "InGame" && SwipeScriptNeon.numberofSwipes == 0)
            {
                Application.LoadLevel("Menu");
            }
        }
	}
}
