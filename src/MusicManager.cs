/*
 * Plays the game's music and sounds. It sits on an object of the Splash scene and is kept across
 * scene loads; Awake makes it the instance that the other scripts call. The three AudioSources are
 * set in the inspector: the menu music, the in-game music and the ding of a right answer. Music
 * that already plays is not restarted.
 */
using UnityEngine;

public class MusicManager : MonoBehaviour {

	public static MusicManager instance;
	public AudioSource menuMusic;
	public AudioSource inGameMusic;
	public AudioSource ding;

	void Awake () {
		instance = this;
		DontDestroyOnLoad (gameObject);
	}

	public void PlayMenuMusic () {
		if (!menuMusic.isPlaying) {
			menuMusic.Play ();
		}
	}

	public void StopMenuMusic () {
		menuMusic.Stop ();
	}

	public void PlayInGameMusic () {
		if (!inGameMusic.isPlaying) {
			inGameMusic.Play ();
		}
	}

	public void StopInGameMusic () {
		inGameMusic.Stop ();
	}

	public void Ding () {
		ding.Play ();
	}
}
