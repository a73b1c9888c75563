/*
 * Plays either clip once through the AudioSource on the same object, so that object needs an
 * AudioSource.
 */
using UnityEngine;

public class Sounds : MonoBehaviour {

	public AudioClip buttonAudio;
	public AudioClip retryAudio;

	public void SetButtonAudio()
	{
		GetComponent<AudioSource>().PlayOneShot(buttonAudio);
	}

	public void SetRetryAudio()
	{
		GetComponent<AudioSource>().PlayOneShot(retryAudio);
	}
}
