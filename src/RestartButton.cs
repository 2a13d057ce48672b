/*
 * Handles the game-over screen: restarting the current level, returning to level select or the
 * main menu, and buying a continue with coins or a rewarded video. restartButton picks a scene
 * build index from two values, CatagorSceneMananger.catagorSet and the saved "LevelIs" level
 * number. KeepPlaying is one entry point whose int argument selects the action. Start subscribes
 * the two ad event handlers and OnDestroy removes them. The rewarded-video handler only raises a
 * flag, and Update acts on it on the next frame. Update also refreshes the coin text each frame
 * and hides the free-coins panel once the saved coin total reaches 20.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
public class RestartButton : MonoBehaviour {
    public GameObject NoAvailableVideos;//no available videos screen GameObject
    public GameObject gameOver;//Gameover Gameobject reference
    public GameObject KeepGoingScreen;//The screen that shows the player is about to get asked if they want to continue being gameover
    /// <summary>
    /// Set by RewardedVideoAdRewardedEvent and cleared by Update, which then resumes play exactly
    /// once per reward.
    /// </summary>
    bool isRewardedVideoSuccess = false;
    /// <summary>
    /// Shown by KeepPlaying(3) when the player has fewer than 20 coins. Update hides it once the
    /// total reaches 20 and CloseWindow hides it on demand.
    /// </summary>
    public GameObject getFreeCoins;
    public Text OnlyHaveCoins;
    /// <summary>
    /// Reloads the level the player was on by looking up a fixed build index for each category and
    /// level pair. At most one branch matches, because each test compares "LevelIs" with a
    /// different constant. If catagorSet is not 1 to 4, or "LevelIs" is outside that category's
    /// listed levels, no scene loads, but the music has already been stopped.
    /// </summary>
    public void restartButton()
    {
        //Stop gameover music
        MusicManager.instance.StopInGameMusic();
        // In category 1 the indices are 12 apart. For example, level 3 gives 361 + 2 × 12 = 385.
        if (CatagorSceneMananger.catagorSet == 1)
        {
            if (PlayerPrefs.GetInt("LevelIs") == 1)
            {
                Application.LoadLevel(361);
            }
            if (PlayerPrefs.GetInt("LevelIs") == 2)
            {
                Application.LoadLevel(373);
            }
            if (PlayerPrefs.GetInt("LevelIs") == 3)
            {
                Application.LoadLevel(385);
            }
            if (PlayerPrefs.GetInt("LevelIs") == 4)
            {
                Application.LoadLevel(397);
            }
            if (PlayerPrefs.GetInt("LevelIs") == 5)
            {
                Application.LoadLevel(409);
            }
            if (PlayerPrefs.GetInt("LevelIs") == 6)
            {
                Application.LoadLevel(421);
            }
            if (PlayerPrefs.GetInt("LevelIs") == 7)
            {
                Application.LoadLevel(433);
            }
            if (PlayerPrefs.GetInt("LevelIs") == 8)
            {
                Application.LoadLevel(445);
            }
            if (PlayerPrefs.GetInt("LevelIs") == 9)
            {
                Application.LoadLevel(457);
            }
            if (PlayerPrefs.GetInt("LevelIs") == 10)
            {
                Application.LoadLevel(469);
            }

        }
        // The steps in category 2 are not even (1, 11, 22, 36, 50, ...), so these values cannot be
        // computed from a formula and must be kept in step with the build settings by hand.
        if (CatagorSceneMananger.catagorSet == 2)
        {
            if (PlayerPrefs.GetInt("LevelIs") == 1)
            {
                Application.LoadLevel(1);
            }
            if (PlayerPrefs.GetInt("LevelIs") == 2)
            {
                Application.LoadLevel(11);
            }
            if (PlayerPrefs.GetInt("LevelIs") == 3)
            {
                Application.LoadLevel(22);
            }
            if (PlayerPrefs.GetInt("LevelIs") == 4)
            {
                Application.LoadLevel(36);
            }
            if (PlayerPrefs.GetInt("LevelIs") == 5)
            {
                Application.LoadLevel(50);
            }
            if (PlayerPrefs.GetInt("LevelIs") == 6)
            {
                Application.LoadLevel(65);
            }
            if (PlayerPrefs.GetInt("LevelIs") == 7)
            {
                Application.LoadLevel(81);
            }
            if (PlayerPrefs.GetInt("LevelIs") == 8)
            {
                Application.LoadLevel(97);
            }
            if (PlayerPrefs.GetInt("LevelIs") == 9)
            {
                Application.LoadLevel(113);
            }
            if (PlayerPrefs.GetInt("LevelIs") == 10)
            {
                Application.LoadLevel(129);
            }
        }
        // Categories 3 and 4 list only levels 1 to 9, so "LevelIs" 10 reloads nothing here.
        if (CatagorSceneMananger.catagorSet == 3)
        {
            if (PlayerPrefs.GetInt("LevelIs") == 1)
            {
                Application.LoadLevel(145);
            }
            if (PlayerPrefs.GetInt("LevelIs") == 2)
            {
                Application.LoadLevel(157);
            }
            if (PlayerPrefs.GetInt("LevelIs") == 3)
            {
                Application.LoadLevel(169);
            }
            if (PlayerPrefs.GetInt("LevelIs") == 4)
            {
                Application.LoadLevel(181);
            }
            if (PlayerPrefs.GetInt("LevelIs") == 5)
            {
                Application.LoadLevel(193);
            }
            if (PlayerPrefs.GetInt("LevelIs") == 6)
            {
                Application.LoadLevel(205);
            }
            if (PlayerPrefs.GetInt("LevelIs") == 7)
            {
                Application.LoadLevel(217);
            }
            if (PlayerPrefs.GetInt("LevelIs") == 8)
            {
                Application.LoadLevel(229);
            }
            if (PlayerPrefs.GetInt("LevelIs") == 9)
            {
                Application.LoadLevel(241);
            }
        
        }
        if (CatagorSceneMananger.catagorSet == 4)
        {
            if (PlayerPrefs.GetInt("LevelIs") == 1)
            {
                Application.LoadLevel(253);
            }
            if (PlayerPrefs.GetInt("LevelIs") == 2)
            {
                Application.LoadLevel(265);
            }
            if (PlayerPrefs.GetInt("LevelIs") == 3)
            {
                Application.LoadLevel(277);
            }
            if (PlayerPrefs.GetInt("LevelIs") == 4)
            {
                Application.LoadLevel(289);
            }
            if (PlayerPrefs.GetInt("LevelIs") == 5)
            {
                Application.LoadLevel(301);
            }
            if (PlayerPrefs.GetInt("LevelIs") == 6)
            {
                Application.LoadLevel(313);

            }
            if (PlayerPrefs.GetInt("LevelIs") == 7)
            {
                Application.LoadLevel(325);
            }
            if (PlayerPrefs.GetInt("LevelIs") == 8)
            {
                Application.LoadLevel(337);
            }
            if (PlayerPrefs.GetInt("LevelIs") == 9)
            {
                Application.LoadLevel(349);
            }
        }
           
    }
    public void levelSelectButton()
    {
        MusicManager.instance.StopInGameMusic();
        // Loads by build index, so reordering scenes in the build settings changes which scene
        // this opens.
        Application.LoadLevel(481);
    }
    /// <summary>
    /// Shows the no-videos notice for 2.5 seconds and then hides it. It is run as a coroutine so
    /// the game keeps running meanwhile.
    /// </summary>
    IEnumerator DisplayNoAvAds()
    {
        NoAvailableVideos.SetActive(true);
        yield return new WaitForSeconds(2.5f);
        NoAvailableVideos.SetActive(false);
    }
    /// <summary>
    /// The argument chooses the action: 0 opens the continue screen, 2 tries a rewarded video, 3
    /// pays 20 coins to continue, and 4 opens the offerwall. Other values, including 1, do nothing.
    /// </summary>
    public void KeepPlaying(int i)
    {
       
        if(i ==0)
        {
            KeepGoingScreen.SetActive(true);
        }
        if(i ==2)
        {
            bool isAvailable = Supersonic.Agent.isRewardedVideoAvailable();
            // Play resumes only later, when the SDK raises the rewarded event and Update sees the
            // flag. It does not resume here.
            if(isAvailable)Supersonic.Agent.showRewardedVideo();
            else
            {
                StartCoroutine(DisplayNoAvAds());
            } 
        }
        if (i == 3)
        {
            // For example, 35 coins passes this check and leaves 15 after the deduction, while 19
            // coins only opens the free-coins panel.
            if(PlayerPrefs.GetInt("Coins") <20)
            {
                getFreeCoins.SetActive(true);
                
            }
            else
            {
                Clock.Insatance.timerReset = true;
                // The clock coroutine is started again only when Clock.timerIs is 0. Otherwise
                // timerReset alone is set.
                if (Clock.timerIs == 0)
                {
                    Clock.Insatance.StartCoroutine(Clock.Insatance.clockTimer(11));
                }
                int coins = PlayerPrefs.GetInt("Coins");
                coins = coins - 20;
                PlayerPrefs.SetInt("Coins", coins);
                // The deduction is saved at once, so the spent coins stay spent even if the scene
                // changes before PlayerPrefs would otherwise save.
                PlayerPrefs.Save();
                KeepGoingScreen.SetActive(false);
                gameOver.SetActive(false);   
                MusicManager.instance.PlayInGameMusic();
            }
        }
        if (i == 4)
        {
            Supersonic.Agent.showOfferwall();
        }
    }
    void RewardedVideoAdRewardedEvent(int amount)
    {
        // Only sets the flag. The amount is ignored, and all of the resume work runs in Update.
        isRewardedVideoSuccess = true;
    }
     public void CloseWindow()
    {
        KeepGoingScreen.SetActive(false);
        getFreeCoins.SetActive(false);
    }
     public void MainMenuButton()
     {
         MusicManager.instance.PlayMenuMusic();
         Application.LoadLevel("Welcome");
     }
     /// <summary>
     /// Adds offerwall credits to the saved coins. On the very first credit ever, tracked by
     /// "FirstRunOfferWall", the reported amount is replaced by 50. For example, 30 coins plus a
     /// first credit of 5 gives 80, and a later credit of 10 then gives 90.
     /// </summary>
     void OfferwallAdCreditedEvent(Dictionary<string, object> dict)
     {
         int firstRunOfferWall = PlayerPrefs.GetInt("FirstRunOfferWall");
         if (firstRunOfferWall == 0)
         {
             PlayerPrefs.SetInt("FirstRunOfferWall", 1);
             dict["credits"] = 50;
         }
         int coins = PlayerPrefs.GetInt("Coins") + System.Convert.ToInt32(dict["credits"]);
         PlayerPrefs.SetInt("Coins", coins);
         PlayerPrefs.Save();
         // Sets the dictionary's credits to 0 after they are added, so a later reader of the same
         // dictionary sees nothing left to add.
         dict["credits"] = 0;
     }
    /// <summary>
    /// Subscription is paired with removal in OnDestroy, so a destroyed instance no longer receives
    /// SDK events.
    /// </summary>
    void Start () {
        SupersonicEvents.onOfferwallAdCreditedEvent += OfferwallAdCreditedEvent;
        SupersonicEvents.onRewardedVideoAdRewardedEvent += RewardedVideoAdRewardedEvent;

    }
    void OnDestroy () {
        SupersonicEvents.onOfferwallAdCreditedEvent -= OfferwallAdCreditedEvent;
        SupersonicEvents.onRewardedVideoAdRewardedEvent -= RewardedVideoAdRewardedEvent;
    }
	// Update is called once per frame
	void Update () {
        // This clears the flag before resuming, so one reward resumes play once. Unlike the coin
        // path, it sets timerReset but never restarts the clock coroutine.
        if (isRewardedVideoSuccess)
        {
            isRewardedVideoSuccess = false;
            Clock.Insatance.timerReset = true;
            KeepGoingScreen.SetActive(false);
            gameOver.SetActive(false);
            MusicManager.instance.PlayInGameMusic();
        }
        // Reads PlayerPrefs every frame, so coins added by the offerwall handler show up without
        // any explicit refresh.
        OnlyHaveCoins.text = "You only have " + PlayerPrefs.GetInt("Coins") + " Coins";
        if(PlayerPrefs.GetInt("Coins") >= 20)
        {
            getFreeCoins.SetActive(false);
        }
        
    }
}
