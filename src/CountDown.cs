/*
 * Plays a pre-round countdown. On start it silences the menu and in-game music, then shows 3, 2
 * and 1 with a beep every 0.8 seconds. After that it starts the in-game music and hides the
 * countdown object.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class CountDown : MonoBehaviour {
	public GameObject countDown;
	public Text Count;
	public AudioSource bip;
	// Use this for initialization
	void Start () {
		MusicManager.instance.StopMenuMusic();
		MusicManager.instance.StopInGameMusic();
		// Replaces the inspector value with the AudioSource on this same GameObject, so one must
		// be attached there.
		bip = GetComponent<AudioSource> ();
		StartCoroutine (startCountDown ());

	}

	IEnumerator startCountDown(){
		Count.text = 3.ToString ();
		//play
		bip.Play ();
		yield return new WaitForSeconds (0.8f);
		Count.text = 2.ToString ();
		//play
		bip.Play ();
		yield return new WaitForSeconds (0.8f);
		Count.text = 1.ToString ();
		//play
		bip.Play ();
		yield return new WaitForSeconds (0.8f);
		MusicManager.instance.PlayInGameMusic ();
		countDown.SetActive (false);
	}

}
