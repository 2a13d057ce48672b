/*
 * Stops the in-game music as soon as this object starts.
 */
using UnityEngine;

public class Buzzer : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		MusicManager.instance.StopInGameMusic ();
	}
	

}
