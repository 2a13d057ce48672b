/*
 * Drives the category menu. Each category button calls GoToLevel, which records the choice in the
 * static catagorSet and, once the screen has faded, loads scene index 481. Category 1 stays locked
 * until PlayerPrefs holds isSharedFacebook = 1; until then it opens the share window instead. The
 * share button opens a Facebook feed dialog in the browser, stores the unlock and closes the window
 * a second later. The back button (after the same fade) and the Android Escape key both return to
 * the Welcome scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class CatagorSceneMananger : MonoBehaviour {

	private const string FACEBOOK_APP_ID = "YOUR_FACEBOOK_APP_ID";
	private const string FACEBOOK_URL = "https://www.facebook.com/dialog/feed";
	/// <summary>
	/// Static, so the last chosen category survives the scene change.
	/// </summary>
	public static int catagorSet;
	public Text MixItText;
	public Text ShapesText;
	public Text NumbersText;
	public Text ColorsText;
	public Image ShapesPic;
	public Image ShapesCircle;
	public Image NumbersPic;
	public Image ColorsPic;
	public Image colorsCirclesGray;
	public GameObject shareWindow;


	public void ShareFB()
	{
		ShareToFacebook("http://play.google.com/store/apps/details?id=com.CyraRen.AllQuiz", "I'm playing AllQuiz! Can you bit my score?", "AllQuiz download from GooglePlay ", "AllQuiz is a fun high paced quiz game, meant to challenge even the brightest of minds!", "http://s4.postimg.org/l6jrlyf25/Logo.png", "http://www.facebook.com");
		StartCoroutine (EnableCatagoryAfterShare ());
	}

	void ShareToFacebook(string linkParameter, string nameParameter, string captionParameter, string descriptionParameter, string pictureParameter, string redirectParameter)
	{
		// Each text is URL-escaped before it is appended, so spaces and punctuation cannot break
		// the query string.
		Application.OpenURL(FACEBOOK_URL +"?app_id=" + FACEBOOK_APP_ID + "&link=" + WWW.EscapeURL(linkParameter) + "&name=" + WWW.EscapeURL(nameParameter)
		                     + "&caption=" + WWW.EscapeURL(captionParameter) + "&description=" + WWW.EscapeURL(descriptionParameter)
		                     + "&picture=" + WWW.EscapeURL(pictureParameter) + "&redirect_uri=" + WWW.EscapeURL(redirectParameter));
	}


	IEnumerator EnableCatagoryAfterShare()
	{
		// The unlock is stored as soon as the dialog opens, without waiting for any result from
		// the browser.
		PlayerPrefs.SetInt ("isSharedFacebook", 1);
		yield return new WaitForSeconds (1.0f);
		shareWindow.SetActive (false);
	}

	public void CloseShareWindow()
	{
		shareWindow.SetActive (false);
	}

	/// <summary>
	/// Values outside 1 to 4 leave catagorSet unchanged, so the previous choice decides the branch
	/// below; it starts at 0, which falls through to the share window.
	/// </summary>
	public void GoToLevel(int i){
		if (i == 1) {
			catagorSet = 1;
		}	

		if (i == 2) {
			catagorSet = 2;
		}
		
		if (i == 3) {
			catagorSet = 3;
		}
		
		if (i == 4) {
			catagorSet = 4;
		}
		
		if (catagorSet == 2 ||catagorSet == 3 ||catagorSet == 4) {
			StartCoroutine (fade (() => Application.LoadLevel (481)));
		}

		else if(catagorSet == 1 && PlayerPrefs.GetInt("isSharedFacebook") == 1){
			StartCoroutine (fade (() => Application.LoadLevel (481)));
		}
		else{
			shareWindow.SetActive(true);
		}

	}

	public void goBack(){
		StartCoroutine (fade (() => Application.LoadLevel ("Welcome")));
	}
	
	
	
	IEnumerator fade(System.Action loadLevel){
		// BeginFade(1) returns the fade length; the scene loads once it has passed. A scene object
		// named Fader carrying a Fading component must exist, or the lookup fails before any fade
		// starts.
		float fadeTime = GameObject.Find ("Fader").GetComponent<Fading> ().BeginFade (1);
		yield return new WaitForSeconds (fadeTime);
		loadLevel ();
	}
	
	void Update () {
		
		// On Android, KeyCode.Escape is the hardware back button.
		if(Application.platform == RuntimePlatform.Android)
		{
			if(Input.GetKeyDown(KeyCode.Escape))
			{
				Application.LoadLevel("Welcome");
			}
		}


	}

}
