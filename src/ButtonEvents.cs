/*
 * On click, plays the button sound, fully fills each onObjects image, and empties this button's
 * own image unless notMe is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonEvents : MonoBehaviour {

	public GameObject[] onObjects;

	public bool notMe;

	void Start()
	{
	}

	void Update()
	{
	}
	public void Click()
	{

		GameObject.Find ("Sounds").GetComponent<Sounds>().SetButtonAudio();

		for (int i = 0; i< onObjects.Length; i++) {
			onObjects[i].GetComponent<Image>().fillAmount = 1;
		}

		if (!notMe)
		{
			GetComponent<Image>().fillAmount = 0;
		}
	}

}
