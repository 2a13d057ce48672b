/*
 * Drives the main menu: play, options, muting, sharing, rating, resetting saved data, and buying
 * ad removal with coins. All coin and flag state lives in PlayerPrefs under "Coins", "Noads",
 * "FirstRun" and "FirstRunOfferWall". The offerwall credit handler is subscribed in Start and
 * removed in OnDestroy. Update re-reads that state every frame to refresh the coin labels and hide
 * panels, animates the options panel's scale open or closed, and quits on Android's back or menu
 * key. Several handlers take an int argument that selects which action they perform.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

public class StartGame : MonoBehaviour {
    // Share constants
    private const string TWITTER_ADDRESS = "http://twitter.com/intent/tweet";
    private const string TWEET_LANGUAGE = "en";

    // FB constants
    private const string FACEBOOK_APP_ID = "YOUR_FACEBOOK_APP_ID";
    private const string FACEBOOK_URL = "https://www.facebook.com/dialog/feed";
    public GameObject optionsPanel;
    public GameObject options;

    public GameObject muteButtonOff;
    public GameObject areUSureDelete;// Are you sure you want to reset panel
    public Text onlyHaveCoins;
    public GameObject getFreeCoins; 
    public GameObject disableAds; //disableAds panel
    public Text coins;
    public GameObject disableAdsButton;
    void Start()
    {
        SupersonicEvents.onOfferwallAdCreditedEvent += OfferwallAdCreditedEvent;
        // The label is set here only for the first frame. Update overwrites it every frame
        // afterward.
        coins.text = PlayerPrefs.GetInt("Coins").ToString();
    }
    void OnDestroy()
    {
        SupersonicEvents.onOfferwallAdCreditedEvent -= OfferwallAdCreditedEvent;
    }
    public void Play()
    {
          Application.LoadLevel("Catagor");
    }

    #region Social Media Stuff
    public void Options()
    {
        optionsPanel.SetActive(true);
    }
    public void CloseOptions()
    {
        optionsPanel.SetActive(false);

    }
    public void GetCoins()
    {
        Supersonic.Agent.showOfferwall();
    }
    public void OpenFBPage()
    {
        Application.OpenURL("fb://page/YOUR_FACEBOOK_PAGE_ID");
    }
    public void Twitter()
    {
        Application.OpenURL(TWITTER_ADDRESS +
                     "?text=" + WWW.EscapeURL("I'm playin' @AllQuiz by @CyraRen ! Get it on @GooglePlay") +
                     "&lang=" + WWW.EscapeURL(TWEET_LANGUAGE));
    }
    public void ShareFB()
    {
       
        ShareToFacebook("http://play.google.com/store/apps/details?id=com.CyraRen.AllQuiz",
                           "I'm playing AllQuiz! Can you bit my score?",
                            "AllQuiz download from GooglePlay ",
                             "AllQuiz is a fun high paced quiz game, meant to challenge even the brightest of minds!",
                             "http://images.example/Logo.png",
                          "http://www.facebook.com");

        // The 250 coins arrive one second later no matter what happens in the opened dialog.
        StartCoroutine(giveShareCoins());
    }
    /// <summary>
    /// Builds a feed-dialog query string with each value URL-escaped and opens it with the
    /// platform's URL handler.
    /// </summary>
    void ShareToFacebook(string linkParameter, string nameParameter, string captionParameter, string descriptionParameter, string pictureParameter, string redirectParameter)
    {
        Application.OpenURL(FACEBOOK_URL +
                            "?app_id=" + FACEBOOK_APP_ID +
                            "&link=" + WWW.EscapeURL(linkParameter) +
                            "&name=" + WWW.EscapeURL(nameParameter) +
                            "&caption=" + WWW.EscapeURL(captionParameter) +
                            "&description=" + WWW.EscapeURL(descriptionParameter) +
                            "&picture=" + WWW.EscapeURL(pictureParameter) +
                            "&redirect_uri=" + WWW.EscapeURL(redirectParameter));
    }
    
    /// <summary>
    /// Adds 250 to the saved coins after a one-second wait. For example, 100 becomes 350.
    /// </summary>
    IEnumerator giveShareCoins()
    {
        yield return new WaitForSeconds(1);
        int AddCoins = PlayerPrefs.GetInt("Coins") + 250;
        PlayerPrefs.SetInt("Coins", AddCoins);
        
    }
    /// <summary>
    /// 1 mutes by pausing the AudioListener and setting its volume to 0, and 0 reverses both. The
    /// mute-off button is shown only while sound is on.
    /// </summary>
    public void muteOn(int i)
    {
        if(i ==1)
        {
            AudioListener.pause = true;
            AudioListener.volume = 0;
            muteButtonOff.SetActive(false);
        }
        if(i ==0)
        {
            AudioListener.pause = false;
            AudioListener.volume = 1;
            muteButtonOff.SetActive(true);
        }
    }
    
    public void resetDataWindow()
    {
        areUSureDelete.SetActive(true);
    }
    public void Rate()
    {
         Application.OpenURL("market://details?id=com.CyraRen.AllQuiz");
    }
    /// <summary>
    /// An argument of 1 wipes all saved data except four keys: coins, the ad-free flag and both
    /// first-run flags. Their values are read first, then DeleteAll runs, then they are written
    /// back, so level progress is cleared while purchases survive. The confirm panel closes
    /// whatever the argument.
    /// </summary>
    public void resetOrNo(int i)
    {
        if(i ==1)
        {
            int firstRun = PlayerPrefs.GetInt("FirstRun");//holder for FirstTime Check for Player BaseLevel amounts
            int noAds = PlayerPrefs.GetInt("Noads");
            int coins = PlayerPrefs.GetInt("Coins");
            int FirstOfferWall = PlayerPrefs.GetInt("FirstRunOfferWall");
            PlayerPrefs.DeleteAll();
            PlayerPrefs.SetInt("FirstRunOfferWall", FirstOfferWall);
            PlayerPrefs.SetInt("Noads", noAds);
            PlayerPrefs.SetInt("Coins", coins);
            PlayerPrefs.SetInt("FirstRun", firstRun);
            PlayerPrefs.Save();  
        }else
        {
            areUSureDelete.SetActive(false);
        }
        areUSureDelete.SetActive(false);
    }
    #endregion
    /// <summary>
    /// 0 opens the offerwall, 1 buys ad removal for 500 coins, 2 opens the purchase panel, and 3
    /// closes both panels.
    /// </summary>
    public void NoAds(int i)
    {
        if(i ==0)
        {
            Supersonic.Agent.showOfferwall();
        }
        if(i ==1)
        {
            // For example, 620 coins leaves 120 and saves "Noads" as 1, while 499 coins only opens
            // the free-coins panel.
            if (PlayerPrefs.GetInt("Coins") < 500)
            {
                getFreeCoins.SetActive(true);

            }else
            {
                int takeCoins = PlayerPrefs.GetInt("Coins") - 500;
                PlayerPrefs.SetInt("Coins", takeCoins);
                getFreeCoins.SetActive(false);
                disableAds.SetActive(false);
                PlayerPrefs.SetInt("Noads",1);
                PlayerPrefs.Save();
            }
        }
        if(i ==2)
        {
            disableAds.SetActive(true);
        }
        if(i ==3)
        {
            getFreeCoins.SetActive(false);
            disableAds.SetActive(false);    
        }
    }
    /// <summary>
    /// Same crediting rule as the game-over screen: the first credit ever is forced to 50, then the
    /// credits are added to "Coins", saved, and zeroed in the dictionary.
    /// </summary>
    void OfferwallAdCreditedEvent(Dictionary<string, object> dict)
    {
        int firstRunOfferWall = PlayerPrefs.GetInt("FirstRunOfferWall");
        if(firstRunOfferWall ==0)
        {
            PlayerPrefs.SetInt("FirstRunOfferWall", 1);
            dict["credits"] = 50;
        }
        int coins = PlayerPrefs.GetInt("Coins") + System.Convert.ToInt32(dict["credits"]);
        PlayerPrefs.SetInt("Coins",coins);
        PlayerPrefs.Save();
        dict["credits"] = 0;
    }
    void Update()
    {
        if(PlayerPrefs.GetInt("Noads") == 1)
        {
            disableAdsButton.SetActive(false);
        }
        // Hides the free-coins panel once the player can afford the 500-coin purchase, for example
        // right after an offerwall credit.
        if(PlayerPrefs.GetInt("Coins") >=500)
        {
            getFreeCoins.SetActive(false);
        }
        onlyHaveCoins.text = "You only have " + PlayerPrefs.GetInt("Coins") + " Coins";
        coins.text = PlayerPrefs.GetInt("Coins").ToString();
        if (optionsPanel.activeSelf)
        {
            // Grows each axis by 0.045 per frame while it is at most 1. Starting from 0, the axis
            // reaches about 0.99 after 22 frames, which still passes the test, so it ends near
            // 1.035.
            if (options.transform.localScale.x <= 1)
            {
                options.transform.localScale += new Vector3(0.045f, 0, 0);
            }
            if (options.transform.localScale.y <= 1)
            {
                options.transform.localScale += new Vector3(0, 0.045f, 0);
            }
        }
        if (!optionsPanel.activeSelf)
        {
            // Shrinks each axis by 0.1 per frame while it is not negative. Starting from 1.035,
            // eleven steps stop it at about -0.065.
            if (options.transform.localScale.x >= 0)
            {
                options.transform.localScale += new Vector3(-0.1f, 0, 0);
            }
            if (options.transform.localScale.y >= 0)
            {
                options.transform.localScale += new Vector3(0, -0.1f, 0);
            }
        }

        // On Android, both the Escape key (the back button) and the Menu key quit the app straight
        // from this screen.
        if (Application.platform == RuntimePlatform.Android)
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                Application.Quit();
            }
            if (Input.GetKeyDown(KeyCode.Menu))
            {
                Application.Quit();
            }
        }
        
        
    }
}
