/*
 * Starts the menu music and, after a 1.4 second wait, loads the welcome scene. Meanwhile Start
 * initializes the Supersonic interstitial, rewarded video and offerwall with the device
 * identifier.
 */
using UnityEngine;
using System.Collections;

public class Splash : MonoBehaviour {

	public static int coinsValue;

	IEnumerator WaitSplash()
	{
		MusicManager.instance.PlayMenuMusic ();
		yield return new WaitForSeconds (1.4f);
		Application.LoadLevel ("Welcome");
		
	}

	// Use this for initialization
	void Start () {
		StartCoroutine (WaitSplash ());
		Supersonic.Agent.start ();
		Supersonic.Agent.reportAppStarted ();

		string userId = SystemInfo.deviceUniqueIdentifier;
		string appKey = "YOUR_SUPERSONIC_APP_KEY";
		Supersonic.Agent.initInterstitial (appKey, userId);
		Supersonic.Agent.initRewardedVideo (appKey, userId);
		Supersonic.Agent.initOfferwall (appKey, userId);
		SupersonicConfig.Instance.setClientSideCallbacks(true);
		// "FirstRun" reads 0 until it is set, so the 100 starting coins are granted only once.
		if (PlayerPrefs.GetInt("FirstRun") == 0) 
		{
			PlayerPrefs.SetInt ("Coins", 100);
			PlayerPrefs.SetInt ("FirstRun", 1);
		}
	}
}
