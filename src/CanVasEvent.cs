/*
 * Drives menu and store buttons over progress kept in PlayerPrefs: Update unlocks spinners one at
 * a time from swipes counted elsewhere, Settexure selects an unlocked spinner, and ButtonClick
 * routes each named button to purchases, ads, scene loads or the sound toggle.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class CanVasEvent : MonoBehaviour {

	public static int unLockedFidjets;

	public SpriteRenderer myFidject;
	public Sprite sOn;
	public Sprite sOff;
	public Image sound;
	public GameObject[] Marks;

	public static string toStore;

	void Start()
	{
		// A missing key reads as 0, so this step writes the key and clamps a negative count back
		// to 0.
		if (PlayerPrefs.GetInt ("unLockedFidjets") <= 0)
		{
			PlayerPrefs.SetInt("unLockedFidjets" , 0);
		}
	}

	void Update()
	{
		// Checked every frame, with a threshold that grows quadratically: with 2 unlocked,
		// totalSwipes must exceed (2*2+1)*100 = 500, then swipes reset to 0 and one more spinner
		// unlocks.
		if (PlayerPrefs.GetInt ("totalSwipes") > ( (PlayerPrefs.GetInt ("unLockedFidjets")* PlayerPrefs.GetInt ("unLockedFidjets") ) + 1) * 100)
		{
			PlayerPrefs.SetInt("totalSwipes", 0);
			PlayerPrefs.SetInt("unLockedFidjets" , PlayerPrefs.GetInt ("unLockedFidjets") + 1);
		}

		if(sound)
		{
			// The icon follows the volume that Sound toggles; anything but exactly 1 shows sOff.
			if(AudioListener.volume == 1)
			{
				sound.sprite = sOn;
			}
			else
			{
				sound.sprite = sOff;
			}
		}
	}

	public void Settexure(int myFidjectNumber)
	{
		// Spinner numbers above the unlocked count are ignored, with no sound; choosing the newest
		// unlocked one also hides both Marks.
		if(myFidjectNumber <= PlayerPrefs.GetInt ("unLockedFidjets"))
		{
			GameObject.Find ("Sounds").GetComponent<Sounds>().SetButtonAudio();
			PlayerPrefs.SetInt("mySpinnerNumber" , myFidjectNumber);
			PlayerPrefs.SetInt("present" , myFidjectNumber);

			if(myFidjectNumber == PlayerPrefs.GetInt ("unLockedFidjets"))
			{
				Marks[0].SetActive(false);
				Marks[1].SetActive(false);
			}
		}
	}

	public void ButtonClick(string myName)
	{
		GameObject.Find ("Sounds").GetComponent<Sounds>().SetButtonAudio();
		if(myName == "Noads")
		{
			print ("Noads");
            GoogleIAB.purchaseProduct(InAppPurchaseManager.allSkus[0]);
		}
        if (myName == "UnlockAll")
        {
            GoogleIAB.purchaseProduct(InAppPurchaseManager.allSkus[1]);
        }
		if(myName == "VideoAd")
		{
			if (Advertisement.IsReady("rewardedVideo"))
			{
				Advertisement.Show("rewardedVideo", new ShowOptions() { resultCallback = result => {
						Debug.Log("UnityAdsss=" + result.ToString());
						// The reward is granted only when the ad result's name is Finished;
						// skipped or failed shows give nothing.
						if(result.ToString() == "Finished")
						{
						PlayerPrefs.SetInt("totalCoins" , PlayerPrefs.GetInt("totalCoins") + 500);
						gameConfigs.mee.jarToast("50 coins added succesfully!");
						}
					
					}});
			}
			else if(gameConfigs.mee)
			{
				gameConfigs.mee.jarToast("Video is getting ready, please wait");
			}
		}
		if(myName == "Share")
		{
			FBMainMenu.Instance.ShareLevelCompleteNormal ();
		}


		if (myName == "Rate") {
				print ("Rate");
			Application.OpenURL("market://details?id=com.example.whirlapp");
		}

				if (myName == "Mg") 
				{
			Application.OpenURL("market://search?q=pub:Sample Studio");
				}

		if (myName == "Home") {
			Application.LoadLevel("Menu");
				}

		if(myName == "Back")
		{
			Application.LoadLevel(toStore);
		}
		if(myName == "Play")
		{

			if(gameConfigs.mee)
			{
				PlusButtonsAPIExample.mee.HideButtons ();
			}

           Application.LoadLevel("FidgetSelection");
		}
		if(myName == "Continue")
		{
			PlayerPrefs.SetInt("mySpinnerNumber" , FidgetSelectionNeon.ChangeValue);
			SwipeScriptNeon.numberofSwipes = 4;
			Application.LoadLevel("InGame");
		}
		if(myName == "Quit")
		{
			Application.Quit();
		}
			if(myName == "hideQuite")
			{
				GameObject.Find ("QuitPanel").transform.localScale = Vector3.zero;
			}


			if(myName == "Store")
			{
			// Remembered statically so the Back button can reload the scene that opened the store.
			toStore = Application.loadedLevelName;
			Application.LoadLevel("Store");
			}

		if(myName == "Sound")
		{
				print ("Sound");
				if(AudioListener.volume == 1)
				{
				AudioListener.volume = 0;
				}
				else
				{
				AudioListener.volume = 1;
				}
				
		}

	}



}
