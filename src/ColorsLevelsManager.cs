/*
 * Runs a level-select screen for four quiz categories chosen by the static
 * CatagorSceneMananger.catagorSet, with all progress read from PlayerPrefs. Start fills the score
 * labels and the category header, and Update calls ColorGiver each frame to light stars and
 * recolor reachable level buttons. StartLevel maps a level number to a scene build index and
 * stores it in SceneToBeRewarded. It then loads the scene, or opens the scoreMore panel if the
 * level is locked. A 250-coin purchase through ScoreMore and a share through ShareFB both end in
 * LevelToReward, which saves an unlock flag for that stored index, so StartLevel must run first.
 * OfferwallAdCreditedEvent adds earned coins to the balance.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using System;

/// <summary>
/// Besides the inspector references, the only field passed between calls is SceneToBeRewarded;
/// everything else lives in PlayerPrefs. Keys follow Score&lt;Category&gt;Level&lt;n&gt; for best
/// scores and &lt;Category&gt;Level&lt;n&gt;IsOpen for bought or shared unlocks, where Category is
/// MixIt, Numbers, Colors or Shapes for catagorSet 1 to 4. PlayerPrefs.GetInt returns 0 for a key
/// that was never written, so a fresh install reads as zero score and no unlocks everywhere.
/// </summary>
public class ColorsLevelsManager : MonoBehaviour
{
    /// <summary>
    /// Goes into the app_id query parameter of the dialog URL built in ShareToFacebook. Unlike the
    /// other parameters it is concatenated as-is, without URL escaping, so it must contain only
    /// URL-safe characters.
    /// </summary>
    private const string FACEBOOK_APP_ID = "YOUR_FACEBOOK_APP_ID";
    /// <summary>
    /// Base address of the feed dialog. ShareToFacebook appends a query string that starts with
    /// "?app_id=", so this value must not already carry a query part.
    /// </summary>
    private const string FACEBOOK_URL = "https://www.facebook.com/dialog/feed";

    /// <summary>
    /// Score labels for the ten level buttons, written once in Start as "Score: " plus the stored
    /// best score for the active category. Start destroys Score10's Text component for categories 3
    /// and 4, which have only nine levels, and no code touches it after that.
    /// </summary>
    public Text Score1;
    public Text Score2;
    public Text Score3;
    public Text Score4;
    public Text Score5;
    public Text Score6;
    public Text Score7;
    public Text Score8;
    public Text Score9;
    public Text Score10;

    /// <summary>
    /// Level button images. ColorGiver and LevelToReward replace a button's sprite with
    /// colorButton's sprite to show that the level can be reached. level1 is never changed, because
    /// the first level of each category always loads. Start destroys level10 for categories 3 and
    /// 4.
    /// </summary>
    public Image level1;
    public Image level2;
    public Image level3;
    public Image level4;
    public Image level5;
    public Image level6;
    public Image level7;
    public Image level8;
    public Image level9;
    public Image level10;
    /// <summary>
    /// Extra decoration for the tenth button, destroyed together with level10 and Score10 when the
    /// category has only nine levels.
    /// </summary>
    public Image level10header1;
    public Image level10header2;

    /// <summary>
    /// Used only as a sprite source: its sprite is copied onto unlocked level buttons, so changing
    /// this image's sprite in the inspector changes how every unlocked button looks.
    /// </summary>
    public Image colorButton;

    /// <summary>
    /// Category titles. Start activates the one that matches catagorSet 1–4 and turns off the other
    /// three.
    /// </summary>
    public GameObject HeaderWord1;
    public GameObject HeaderWord2;
    public GameObject HeaderWord3;
    public GameObject HeaderWord4;

    /// <summary>
    /// Three stars per level: level k owns star(3k−2), star(3k−1) and star(3k), so level 4 owns
    /// star10, star11 and star12. ColorGiver only ever activates stars, so their inactive state in
    /// the scene is where each visit to this screen starts.
    /// </summary>
    public GameObject star1;
    public GameObject star2;
    public GameObject star3;
    public GameObject star4;
    public GameObject star5;
    public GameObject star6;
    public GameObject star7;
    public GameObject star8;
    public GameObject star9;
    public GameObject star10;
    public GameObject star11;
    public GameObject star12;
    public GameObject star13;
    public GameObject star14;
    public GameObject star15;
    public GameObject star16;
    public GameObject star17;
    public GameObject star18;
    public GameObject star19;
    public GameObject star20;
    public GameObject star21;
    public GameObject star22;
    public GameObject star23;
    public GameObject star24;
    public GameObject star25;
    public GameObject star26;
    public GameObject star27;
    public GameObject star28;
    public GameObject star29;
    public GameObject star30;



    /// <summary>
    /// Scene build index picked by the last StartLevel call, after the level number has been mapped
    /// to a scene. LevelToReward compares it with fixed indices to decide which level to unlock.
    /// Before any StartLevel call it is 0, which matches no case, so a reward at that point unlocks
    /// nothing.
    /// </summary>
    private int SceneToBeRewarded;

    /// <summary>
    /// Panel opened by ScoreMore(0) when a locked level is chosen. giveShareCoins, LevelToReward
    /// and ScoreMore codes 1 and 4 hide it again.
    /// </summary>
    public GameObject scoreMore;
    /// <summary>
    /// Prompt to get more coins, shown when a 250-coin purchase is tried with too few coins. Update
    /// hides it once the balance reaches 250.
    /// </summary>
    public GameObject getFreeCoins;
    /// <summary>
    /// Both labels are rewritten every frame by Update from the Coins key, so they follow purchases
    /// and offerwall credits without any explicit refresh call.
    /// </summary>
    public Text CoinsCount1;
    public Text onlyHaveCoins;

    /// <summary>
    /// Share button handler. It opens the feed dialog in the browser and starts the reward
    /// coroutine straight away. Nothing waits for or checks whether a post was made, so the unlock
    /// happens whenever this method is invoked.
    /// </summary>
    public void ShareFB()
    {
        // The arguments map, in order, to link, name, caption, description, picture and
        // redirect_uri in the dialog query.
        ShareToFacebook("http://play.google.com/store/apps/details?id=com.CyraRen.AllQuiz", "I'm playing AllQuiz! Can you bit my score?", "AllQuiz download from GooglePlay ", "AllQuiz is a fun high paced quiz game, meant to challenge even the brightest of minds!", "http://s4.postimg.org/l6jrlyf25/Logo.png", "http://www.facebook.com");
        StartCoroutine(giveShareCoins());
    }

    /// <summary>
    /// Builds the dialog URL by joining the base address, the app id and six escaped query
    /// parameters. It then hands the URL to Application.OpenURL, which leaves the app for the
    /// external browser or handler.
    /// </summary>
    private void ShareToFacebook(string linkParameter, string nameParameter, string captionParameter, string descriptionParameter, string pictureParameter, string redirectParameter)
    {
        Application.OpenURL(FACEBOOK_URL + "?app_id=" + FACEBOOK_APP_ID + "&link=" + WWW.EscapeURL(linkParameter) + "&name=" + WWW.EscapeURL(nameParameter) + "&caption=" + WWW.EscapeURL(captionParameter) + "&description=" + WWW.EscapeURL(descriptionParameter) + "&picture=" + WWW.EscapeURL(pictureParameter) + "&redirect_uri=" + WWW.EscapeURL(redirectParameter));
    }

    /// <summary>
    /// Runs on this MonoBehaviour through StartCoroutine. If the object is destroyed or the scene
    /// changes during the wait, the coroutine stops and no unlock happens.
    /// </summary>
    IEnumerator giveShareCoins()
    {
        // Delay before the panel closes and the unlock is applied; WaitForSeconds counts scaled
        // game time.
        yield return new WaitForSeconds(1);
        scoreMore.SetActive(false);
        // Unlocks the level tied to SceneToBeRewarded, which is the level last picked through
        // StartLevel.
        LevelToReward();
    }


    /// <summary>
    /// Runs once before the first Update. It registers the offerwall credit handler and fills the
    /// labels for the active category. If catagorSet is outside 1–4, no branch runs, and the labels
    /// and headers keep their scene defaults.
    /// </summary>
    void Start()
    {
        // The event is static, so the handler stays subscribed after this object is gone unless
        // OnDestroy removes it. Without that removal, later credits would call into a destroyed
        // component.
        SupersonicEvents.onOfferwallAdCreditedEvent += OfferwallAdCreditedEvent;
        // Category 1 reads the MixIt score keys. Each category block reads only its own keys and
        // turns on its own header.
        if (CatagorSceneMananger.catagorSet == 1)
        {
            // GetInt gives 0 for a level never played, so unplayed levels show "Score: 0".
            Score1.text = "Score: " + PlayerPrefs.GetInt("ScoreMixItLevel1").ToString();
            Score2.text = "Score: " + PlayerPrefs.GetInt("ScoreMixItLevel2").ToString();
            Score3.text = "Score: " + PlayerPrefs.GetInt("ScoreMixItLevel3").ToString();
            Score4.text = "Score: " + PlayerPrefs.GetInt("ScoreMixItLevel4").ToString();
            Score5.text = "Score: " + PlayerPrefs.GetInt("ScoreMixItLevel5").ToString();
            Score6.text = "Score: " + PlayerPrefs.GetInt("ScoreMixItLevel6").ToString();
            Score7.text = "Score: " + PlayerPrefs.GetInt("ScoreMixItLevel7").ToString();
            Score8.text = "Score: " + PlayerPrefs.GetInt("ScoreMixItLevel8").ToString();
            Score9.text = "Score: " + PlayerPrefs.GetInt("ScoreMixItLevel9").ToString();
            Score10.text = "Score: " + PlayerPrefs.GetInt("ScoreMixItLevel10").ToString();
            // Only one header is visible at a time. The other three are switched off explicitly
            // instead of relying on their state in the scene.
            HeaderWord1.SetActive(true);
            HeaderWord2.SetActive(false);
            HeaderWord3.SetActive(false);
            HeaderWord4.SetActive(false);
        }
        if (CatagorSceneMananger.catagorSet == 2)
        {
            Score1.text = "Score: " + PlayerPrefs.GetInt("ScoreNumbersLevel1").ToString();
            Score2.text = "Score: " + PlayerPrefs.GetInt("ScoreNumbersLevel2").ToString();
            Score3.text = "Score: " + PlayerPrefs.GetInt("ScoreNumbersLevel3").ToString();
            Score4.text = "Score: " + PlayerPrefs.GetInt("ScoreNumbersLevel4").ToString();
            Score5.text = "Score: " + PlayerPrefs.GetInt("ScoreNumbersLevel5").ToString();
            Score6.text = "Score: " + PlayerPrefs.GetInt("ScoreNumbersLevel6").ToString();
            Score7.text = "Score: " + PlayerPrefs.GetInt("ScoreNumbersLevel7").ToString();
            Score8.text = "Score: " + PlayerPrefs.GetInt("ScoreNumbersLevel8").ToString();
            Score9.text = "Score: " + PlayerPrefs.GetInt("ScoreNumbersLevel9").ToString();
            Score10.text = "Score: " + PlayerPrefs.GetInt("ScoreNumbersLevel10").ToString();
            HeaderWord1.SetActive(false);
            HeaderWord2.SetActive(true);
            HeaderWord3.SetActive(false);
            HeaderWord4.SetActive(false);

        }
        // Category 3 fills only nine labels and then removes the tenth button, its label and its
        // headers, because its scenes stop at level nine.
        if (CatagorSceneMananger.catagorSet == 3)
        {
            Score1.text = "Score: " + PlayerPrefs.GetInt("ScoreColorsLevel1").ToString();
            Score2.text = "Score: " + PlayerPrefs.GetInt("ScoreColorsLevel2").ToString();
            Score3.text = "Score: " + PlayerPrefs.GetInt("ScoreColorsLevel3").ToString();
            Score4.text = "Score: " + PlayerPrefs.GetInt("ScoreColorsLevel4").ToString();
            Score5.text = "Score: " + PlayerPrefs.GetInt("ScoreColorsLevel5").ToString();
            Score6.text = "Score: " + PlayerPrefs.GetInt("ScoreColorsLevel6").ToString();
            Score7.text = "Score: " + PlayerPrefs.GetInt("ScoreColorsLevel7").ToString();
            Score8.text = "Score: " + PlayerPrefs.GetInt("ScoreColorsLevel8").ToString();
            Score9.text = "Score: " + PlayerPrefs.GetInt("ScoreColorsLevel9").ToString();
            // Destroy on an Image or Text removes only that component, not its GameObject, and the
            // removal happens after the current frame's Update loop. For categories 3 and 4,
            // ColorGiver and LevelToReward never touch level10, so no later code uses the
            // destroyed reference.
            Destroy(level10);
            Destroy(Score10);
            Destroy(level10header1);
            Destroy(level10header2);
            HeaderWord1.SetActive(false);
            HeaderWord2.SetActive(false);
            HeaderWord3.SetActive(true);
            HeaderWord4.SetActive(false);
        }
        // Same layout as category 3, using the Shapes keys and the fourth header.
        if (CatagorSceneMananger.catagorSet == 4)
        {
            Score1.text = "Score: " + PlayerPrefs.GetInt("ScoreShapesLevel1").ToString();
            Score2.text = "Score: " + PlayerPrefs.GetInt("ScoreShapesLevel2").ToString();
            Score3.text = "Score: " + PlayerPrefs.GetInt("ScoreShapesLevel3").ToString();
            Score4.text = "Score: " + PlayerPrefs.GetInt("ScoreShapesLevel4").ToString();
            Score5.text = "Score: " + PlayerPrefs.GetInt("ScoreShapesLevel5").ToString();
            Score6.text = "Score: " + PlayerPrefs.GetInt("ScoreShapesLevel6").ToString();
            Score7.text = "Score: " + PlayerPrefs.GetInt("ScoreShapesLevel7").ToString();
            Score8.text = "Score: " + PlayerPrefs.GetInt("ScoreShapesLevel8").ToString();
            Score9.text = "Score: " + PlayerPrefs.GetInt("ScoreShapesLevel9").ToString();
            Destroy(level10);
            Destroy(Score10);
            Destroy(level10header1);
            Destroy(level10header2);
            HeaderWord1.SetActive(false);
            HeaderWord2.SetActive(false);
            HeaderWord3.SetActive(false);
            HeaderWord4.SetActive(true);
        }


    }

    /// <summary>
    /// Called every frame from Update. It walks the active category's levels in order. For each
    /// level k that has a positive score, or whose successor carries an unlock flag, it lights
    /// level k's stars from that score and recolors button k+1. It only activates stars and sets
    /// sprites and never reverts them, so a PlayerPrefs write shows on screen within one frame and
    /// stays while the scene is loaded.
    /// </summary>
    void ColorGiver()
    {
        if (CatagorSceneMananger.catagorSet == 1)
        {
            // The block is entered if level 1 has a score above 0 or level 2 has a bought or
            // shared unlock. With only the flag set and a score of 0, no star lights, but level2
            // is still recolored.
            if (PlayerPrefs.GetInt("ScoreMixItLevel1") > 0 || PlayerPrefs.GetInt("MixItLevel2IsOpen") == 1)
            {
                // Star thresholds on the stored score: above 10 lights one star, 31 to 84 lights
                // two, and above 85 lights three. A score of 40 passes the first two tests and
                // lights star1 and star2. A score of 90 passes the first and third tests and
                // lights all three.
                if (PlayerPrefs.GetInt("ScoreMixItLevel1") > 10)
                {
                    star1.SetActive(true);
                }
                // The two-star range excludes both ends (31 to 84). star1 is activated again here
                // so that each test produces its full star set on its own.
                if (PlayerPrefs.GetInt("ScoreMixItLevel1") > 30 && PlayerPrefs.GetInt("ScoreMixItLevel1") < 85)
                {
                    star1.SetActive(true);
                    star2.SetActive(true);

                }
                // Three stars for scores above 85. star1 and star2 are set again because the
                // two-star test excludes these scores.
                if (PlayerPrefs.GetInt("ScoreMixItLevel1") > 85)
                {
                    star1.SetActive(true);
                    star2.SetActive(true);
                    star3.SetActive(true);
                }

                // Recolors the next button, not this one: the block is keyed on level 1's progress
                // and marks level 2 as reachable.
                level2.sprite = colorButton.sprite;

            }
            if (PlayerPrefs.GetInt("ScoreMixItLevel2") > 0 || PlayerPrefs.GetInt("MixItLevel3IsOpen") == 1)
            {
                if (PlayerPrefs.GetInt("ScoreMixItLevel2") > 10)
                {
                    star4.SetActive(true);
                }
                if (PlayerPrefs.GetInt("ScoreMixItLevel2") > 30 && PlayerPrefs.GetInt("ScoreMixItLevel2") < 85)
                {
                    star4.SetActive(true);
                    star5.SetActive(true);
                }
                if (PlayerPrefs.GetInt("ScoreMixItLevel2") > 85)
                {
                    star4.SetActive(true);
                    star5.SetActive(true);
                    star6.SetActive(true);
                }

                // Level 2's progress (its score or the level-3 flag) recolors level3. Each
                // following block moves up one level and three stars in the same way.
                level3.sprite = colorButton.sprite;
            }
            if (PlayerPrefs.GetInt("ScoreMixItLevel3") > 0 || PlayerPrefs.GetInt("MixItLevel4IsOpen") == 1)
            {
                if (PlayerPrefs.GetInt("ScoreMixItLevel3") > 10)
                {
                    star7.SetActive(true);
                }
                if (PlayerPrefs.GetInt("ScoreMixItLevel3") > 30 && PlayerPrefs.GetInt("ScoreMixItLevel3") < 85)
                {
                    star7.SetActive(true);
                    star8.SetActive(true);
                }
                if (PlayerPrefs.GetInt("ScoreMixItLevel3") > 85)
                {
                    star7.SetActive(true);
                    star8.SetActive(true);
                    star9.SetActive(true);
                }

                level4.sprite = colorButton.sprite;
            }
            if (PlayerPrefs.GetInt("ScoreMixItLevel4") > 0 || PlayerPrefs.GetInt("MixItLevel5IsOpen") == 1)
            {
                if (PlayerPrefs.GetInt("ScoreMixItLevel4") > 10)
                {
                    star10.SetActive(true);
                }
                if (PlayerPrefs.GetInt("ScoreMixItLevel4") > 30 && PlayerPrefs.GetInt("ScoreMixItLevel4") < 85)
                {
                    star10.SetActive(true);
                    star11.SetActive(true);
                }
                if (PlayerPrefs.GetInt("ScoreMixItLevel4") > 85)
                {
                    star10.SetActive(true);
                    star11.SetActive(true);
                    star12.SetActive(true);
                }

                level5.sprite = colorButton.sprite;
            }
            if (PlayerPrefs.GetInt("ScoreMixItLevel5") > 0 || PlayerPrefs.GetInt("MixItLevel6IsOpen") == 1)
            {
                if (PlayerPrefs.GetInt("ScoreMixItLevel5") > 10)
                {
                    star13.SetActive(true);
                }
                if (PlayerPrefs.GetInt("ScoreMixItLevel5") > 30 && PlayerPrefs.GetInt("ScoreMixItLevel5") < 85)
                {
                    star13.SetActive(true);
                    star14.SetActive(true);
                }
                if (PlayerPrefs.GetInt("ScoreMixItLevel5") > 85)
                {
                    star13.SetActive(true);
                    star14.SetActive(true);
                    star15.SetActive(true);
                }

                level6.sprite = colorButton.sprite;
            }
            if (PlayerPrefs.GetInt("ScoreMixItLevel6") > 0 || PlayerPrefs.GetInt("MixItLevel7IsOpen") == 1)
            {
                if (PlayerPrefs.GetInt("ScoreMixItLevel6") > 10)
                {
                    star16.SetActive(true);
                }
                if (PlayerPrefs.GetInt("ScoreMixItLevel6") > 30 && PlayerPrefs.GetInt("ScoreMixItLevel6") < 85)
                {
                    star16.SetActive(true);
                    star17.SetActive(true);
                }
                if (PlayerPrefs.GetInt("ScoreMixItLevel6") > 85)
                {
                    star16.SetActive(true);
                    star17.SetActive(true);
                    star18.SetActive(true);
                }

                level7.sprite = colorButton.sprite;
            }
            if (PlayerPrefs.GetInt("ScoreMixItLevel7") > 0 || PlayerPrefs.GetInt("MixItLevel8IsOpen") == 1)
            {
                if (PlayerPrefs.GetInt("ScoreMixItLevel7") > 10)
                {
                    star19.SetActive(true);
                }
                if (PlayerPrefs.GetInt("ScoreMixItLevel7") > 30 && PlayerPrefs.GetInt("ScoreMixItLevel7") < 85)
                {
                    star19.SetActive(true);
                    star20.SetActive(true);
                }
                if (PlayerPrefs.GetInt("ScoreMixItLevel7") > 85)
                {
                    star19.SetActive(true);
                    star20.SetActive(true);
                    star21.SetActive(true);
                }

                level8.sprite = colorButton.sprite;
            }
            if (PlayerPrefs.GetInt("ScoreMixItLevel8") > 0 || PlayerPrefs.GetInt("MixItLevel9IsOpen") == 1)
            {
                if (PlayerPrefs.GetInt("ScoreMixItLevel8") > 10)
                {
                    star22.SetActive(true);
                }
                if (PlayerPrefs.GetInt("ScoreMixItLevel8") > 30 && PlayerPrefs.GetInt("ScoreMixItLevel8") < 85)
                {
                    star22.SetActive(true);
                    star23.SetActive(true);
                }
                if (PlayerPrefs.GetInt("ScoreMixItLevel8") > 85)
                {
                    star22.SetActive(true);
                    star23.SetActive(true);
                    star24.SetActive(true);
                }

                level9.sprite = colorButton.sprite;
            }
            // Level 9's progress recolors level10, the last button this category has.
            if (PlayerPrefs.GetInt("ScoreMixItLevel9") > 0 || PlayerPrefs.GetInt("MixItLevel10IsOpen") == 1)
            {
                if (PlayerPrefs.GetInt("ScoreMixItLevel9") > 10)
                {
                    star25.SetActive(true);
                }
                if (PlayerPrefs.GetInt("ScoreMixItLevel9") > 30 && PlayerPrefs.GetInt("ScoreMixItLevel9") < 85)
                {
                    star25.SetActive(true);
                    star26.SetActive(true);
                }
                if (PlayerPrefs.GetInt("ScoreMixItLevel9") > 85)
                {
                    star25.SetActive(true);
                    star26.SetActive(true);
                    star27.SetActive(true);
                }

                level10.sprite = colorButton.sprite;
            }
            // Level 10 has no successor, so only a positive score enters this block. There is no
            // flag alternative and no button to recolor.
            if (PlayerPrefs.GetInt("ScoreMixItLevel10") > 0)
            {
                if (PlayerPrefs.GetInt("ScoreMixItLevel10") > 10)
                {
                    star28.SetActive(true);
                }
                if (PlayerPrefs.GetInt("ScoreMixItLevel10") > 30 && PlayerPrefs.GetInt("ScoreMixItLevel10") < 85)
                {
                    star29.SetActive(true);
                    star28.SetActive(true);
                }
                if (PlayerPrefs.GetInt("ScoreMixItLevel10") > 85)
                {
                    star28.SetActive(true);
                    star29.SetActive(true);
                    star30.SetActive(true);
                }
            }
        }
        // Numbers category: same per-level pattern and star thresholds as category 1, using the
        // Numbers keys.
        if (CatagorSceneMananger.catagorSet == 2)
        {
            if (PlayerPrefs.GetInt("ScoreNumbersLevel1") > 0 || PlayerPrefs.GetInt("NumbersLevel2IsOpen") == 1)
            {
                if (PlayerPrefs.GetInt("ScoreNumbersLevel1") > 10)
                {
                    star1.SetActive(true);
                }
                if (PlayerPrefs.GetInt("ScoreNumbersLevel1") > 30 && PlayerPrefs.GetInt("ScoreNumbersLevel1") < 85)
                {
                    star1.SetActive(true);
                    star2.SetActive(true);

                }
                if (PlayerPrefs.GetInt("ScoreNumbersLevel1") > 85)
                {
                    star1.SetActive(true);
                    star2.SetActive(true);
                    star3.SetActive(true);
                }

                level2.sprite = colorButton.sprite;

            }
            if (PlayerPrefs.GetInt("ScoreNumbersLevel2") > 0 || PlayerPrefs.GetInt("NumbersLevel3IsOpen") == 1)
            {
                if (PlayerPrefs.GetInt("ScoreNumbersLevel2") > 10)
                {
                    star4.SetActive(true);
                }
                if (PlayerPrefs.GetInt("ScoreNumbersLevel2") > 30 && PlayerPrefs.GetInt("ScoreNumbersLevel2") < 85)
                {
                    star4.SetActive(true);
                    star5.SetActive(true);
                }
                if (PlayerPrefs.GetInt("ScoreNumbersLevel2") > 85)
                {
                    star4.SetActive(true);
                    star5.SetActive(true);
                    star6.SetActive(true);
                }

                level3.sprite = colorButton.sprite;
            }
            if (PlayerPrefs.GetInt("ScoreNumbersLevel3") > 0 || PlayerPrefs.GetInt("NumbersLevel4IsOpen") == 1)
            {
                if (PlayerPrefs.GetInt("ScoreNumbersLevel3") > 10)
                {
                    star7.SetActive(true);
                }
                if (PlayerPrefs.GetInt("ScoreNumbersLevel3") > 30 && PlayerPrefs.GetInt("ScoreNumbersLevel3") < 85)
                {
                    star7.SetActive(true);
                    star8.SetActive(true);
                }
                if (PlayerPrefs.GetInt("ScoreNumbersLevel3") > 85)
                {
                    star7.SetActive(true);
                    star8.SetActive(true);
                    star9.SetActive(true);
                }

                level4.sprite = colorButton.sprite;
            }
            if (PlayerPrefs.GetInt("ScoreNumbersLevel4") > 0 || PlayerPrefs.GetInt("NumbersLevel5IsOpen") == 1)
            {
                if (PlayerPrefs.GetInt("ScoreNumbersLevel4") > 10)
                {
                    star10.SetActive(true);
                }
                if (PlayerPrefs.GetInt("ScoreNumbersLevel4") > 30 && PlayerPrefs.GetInt("ScoreNumbersLevel4") < 85)
                {
                    star10.SetActive(true);
                    star11.SetActive(true);
                }
                if (PlayerPrefs.GetInt("ScoreNumbersLevel4") > 85)
                {
                    star10.SetActive(true);
                    star11.SetActive(true);
                    star12.SetActive(true);
                }

                level5.sprite = colorButton.sprite;
            }
            if (PlayerPrefs.GetInt("ScoreNumbersLevel5") > 0 || PlayerPrefs.GetInt("NumbersLevel6IsOpen") == 1)
            {
                if (PlayerPrefs.GetInt("ScoreNumbersLevel5") > 10)
                {
                    star13.SetActive(true);
                }
                if (PlayerPrefs.GetInt("ScoreNumbersLevel5") > 30 && PlayerPrefs.GetInt("ScoreNumbersLevel5") < 85)
                {
                    star13.SetActive(true);
                    star14.SetActive(true);
                }
                if (PlayerPrefs.GetInt("ScoreNumbersLevel5") > 85)
                {
                    star13.SetActive(true);
                    star14.SetActive(true);
                    star15.SetActive(true);
                }

                level6.sprite = colorButton.sprite;
            }
            if (PlayerPrefs.GetInt("ScoreNumbersLevel6") > 0 || PlayerPrefs.GetInt("NumbersLevel7IsOpen") == 1)
            {
                if (PlayerPrefs.GetInt("ScoreNumbersLevel6") > 10)
                {
                    star16.SetActive(true);
                }
                if (PlayerPrefs.GetInt("ScoreNumbersLevel6") > 30 && PlayerPrefs.GetInt("ScoreNumbersLevel6") < 85)
                {
                    star16.SetActive(true);
                    star17.SetActive(true);
                }
                if (PlayerPrefs.GetInt("ScoreNumbersLevel6") > 85)
                {
                    star16.SetActive(true);
                    star17.SetActive(true);
                    star18.SetActive(true);
                }

                level7.sprite = colorButton.sprite;
            }
            if (PlayerPrefs.GetInt("ScoreNumbersLevel7") > 0 || PlayerPrefs.GetInt("NumbersLevel8IsOpen") == 1)
            {
                if (PlayerPrefs.GetInt("ScoreNumbersLevel7") > 10)
                {
                    star19.SetActive(true);
                }
                if (PlayerPrefs.GetInt("ScoreNumbersLevel7") > 30 && PlayerPrefs.GetInt("ScoreNumbersLevel7") < 85)
                {
                    star19.SetActive(true);
                    star20.SetActive(true);
                }
                if (PlayerPrefs.GetInt("ScoreNumbersLevel7") > 85)
                {
                    star19.SetActive(true);
                    star20.SetActive(true);
                    star21.SetActive(true);
                }

                level8.sprite = colorButton.sprite;
            }
            if (PlayerPrefs.GetInt("ScoreNumbersLevel8") > 0 || PlayerPrefs.GetInt("NumbersLevel9IsOpen") == 1)
            {
                if (PlayerPrefs.GetInt("ScoreNumbersLevel8") > 10)
                {
                    star22.SetActive(true);
                }
                if (PlayerPrefs.GetInt("ScoreNumbersLevel8") > 30 && PlayerPrefs.GetInt("ScoreNumbersLevel8") < 85)
                {
                    star22.SetActive(true);
                    star23.SetActive(true);
                }
                if (PlayerPrefs.GetInt("ScoreNumbersLevel8") > 85)
                {
                    star22.SetActive(true);
                    star23.SetActive(true);
                    star24.SetActive(true);
                }

                level9.sprite = colorButton.sprite;
            }
            if (PlayerPrefs.GetInt("ScoreNumbersLevel9") > 0 || PlayerPrefs.GetInt("NumbersLevel10IsOpen") == 1)
            {
                if (PlayerPrefs.GetInt("ScoreNumbersLevel9") > 10)
                {
                    star25.SetActive(true);
                }
                if (PlayerPrefs.GetInt("ScoreNumbersLevel9") > 30 && PlayerPrefs.GetInt("ScoreNumbersLevel9") < 85)
                {
                    star25.SetActive(true);
                    star26.SetActive(true);
                }
                if (PlayerPrefs.GetInt("ScoreNumbersLevel9") > 85)
                {
                    star25.SetActive(true);
                    star26.SetActive(true);
                    star27.SetActive(true);
                }

                level10.sprite = colorButton.sprite;
            }
            if (PlayerPrefs.GetInt("ScoreNumbersLevel10") > 0)
            {
                if (PlayerPrefs.GetInt("ScoreNumbersLevel10") > 10)
                {
                    star28.SetActive(true);
                }
                if (PlayerPrefs.GetInt("ScoreNumbersLevel10") > 30 && PlayerPrefs.GetInt("ScoreNumbersLevel10") < 85)
                {
                    star28.SetActive(true);
                    star29.SetActive(true);
                }
                if (PlayerPrefs.GetInt("ScoreNumbersLevel10") > 85)
                {
                    star28.SetActive(true);
                    star29.SetActive(true);
                    star30.SetActive(true);
                }
            }
        }
        // Colors category. Here the three-star test is >= 85 rather than > 85, and the category
        // has only nine levels.
        if (CatagorSceneMananger.catagorSet == 3)
        {
            if (PlayerPrefs.GetInt("ScoreColorsLevel1") > 0 || PlayerPrefs.GetInt("ColorsLevel2IsOpen") == 1)
            {
                if (PlayerPrefs.GetInt("ScoreColorsLevel1") > 10)
                {
                    star1.SetActive(true);
                }
                if (PlayerPrefs.GetInt("ScoreColorsLevel1") > 30 && PlayerPrefs.GetInt("ScoreColorsLevel1") < 85)
                {
                    star1.SetActive(true);
                    star2.SetActive(true);
                }
                // A score of 85 or more lights all three stars in this category, so exactly 85
                // earns three here.
                if (PlayerPrefs.GetInt("ScoreColorsLevel1") >= 85)
                {
                    star1.SetActive(true);
                    star2.SetActive(true);
                    star3.SetActive(true);
                }

                level2.sprite = colorButton.sprite;

            }
            if (PlayerPrefs.GetInt("ScoreColorsLevel2") > 0 || PlayerPrefs.GetInt("ColorsLevel3IsOpen") == 1)
            {
                if (PlayerPrefs.GetInt("ScoreColorsLevel2") > 10)
                {
                    star4.SetActive(true);
                }
                if (PlayerPrefs.GetInt("ScoreColorsLevel2") > 30 && PlayerPrefs.GetInt("ScoreColorsLevel2") < 85)
                {
                    star4.SetActive(true);
                    star5.SetActive(true);
                }
                if (PlayerPrefs.GetInt("ScoreColorsLevel2") >= 85)
                {
                    star4.SetActive(true);
                    star5.SetActive(true);
                    star6.SetActive(true);
                }

                level3.sprite = colorButton.sprite;
            }
            if (PlayerPrefs.GetInt("ScoreColorsLevel3") > 0 || PlayerPrefs.GetInt("ColorsLevel4IsOpen") == 1)
            {
                if (PlayerPrefs.GetInt("ScoreColorsLevel3") > 10)
                {
                    star7.SetActive(true);
                }
                if (PlayerPrefs.GetInt("ScoreColorsLevel3") > 30 && PlayerPrefs.GetInt("ScoreColorsLevel3") < 85)
                {
                    star7.SetActive(true);
                    star8.SetActive(true);
                }
                if (PlayerPrefs.GetInt("ScoreColorsLevel3") >= 85)
                {
                    star7.SetActive(true);
                    star8.SetActive(true);
                    star9.SetActive(true);
                }

                level4.sprite = colorButton.sprite;
            }
            if (PlayerPrefs.GetInt("ScoreColorsLevel4") > 0 || PlayerPrefs.GetInt("ColorsLevel5IsOpen") == 1)
            {
                if (PlayerPrefs.GetInt("ScoreColorsLevel4") > 10)
                {
                    star10.SetActive(true);
                }
                if (PlayerPrefs.GetInt("ScoreColorsLevel4") > 30 && PlayerPrefs.GetInt("ScoreColorsLevel4") < 85)
                {
                    star10.SetActive(true);
                    star11.SetActive(true);
                }
                if (PlayerPrefs.GetInt("ScoreColorsLevel4") >= 85)
                {
                    star10.SetActive(true);
                    star11.SetActive(true);
                    star12.SetActive(true);
                }

                level5.sprite = colorButton.sprite;
            }
            if (PlayerPrefs.GetInt("ScoreColorsLevel5") > 0 || PlayerPrefs.GetInt("ColorsLevel6IsOpen") == 1)
            {
                if (PlayerPrefs.GetInt("ScoreColorsLevel5") > 10)
                {
                    star13.SetActive(true);
                }
                if (PlayerPrefs.GetInt("ScoreColorsLevel5") > 30 && PlayerPrefs.GetInt("ScoreColorsLevel5") < 85)
                {
                    star13.SetActive(true);
                    star14.SetActive(true);
                }
                if (PlayerPrefs.GetInt("ScoreColorsLevel5") >= 85)
                {
                    star13.SetActive(true);
                    star14.SetActive(true);
                    star15.SetActive(true);
                }

                level6.sprite = colorButton.sprite;
            }
            if (PlayerPrefs.GetInt("ScoreColorsLevel6") > 0 || PlayerPrefs.GetInt("ColorsLevel7IsOpen") == 1)
            {
                if (PlayerPrefs.GetInt("ScoreColorsLevel6") > 10)
                {
                    star16.SetActive(true);
                }
                if (PlayerPrefs.GetInt("ScoreColorsLevel6") > 30 && PlayerPrefs.GetInt("ScoreColorsLevel6") < 85)
                {
                    star17.SetActive(true);
                    star16.SetActive(true);
                }
                if (PlayerPrefs.GetInt("ScoreColorsLevel6") >= 85)
                {
                    star18.SetActive(true);
                    star16.SetActive(true);
                    star17.SetActive(true);
                }

                level7.sprite = colorButton.sprite;
            }
            if (PlayerPrefs.GetInt("ScoreColorsLevel7") > 0 || PlayerPrefs.GetInt("ColorsLevel8IsOpen") == 1)
            {
                if (PlayerPrefs.GetInt("ScoreColorsLevel7") > 10)
                {
                    star19.SetActive(true);
                }
                if (PlayerPrefs.GetInt("ScoreColorsLevel7") > 30 && PlayerPrefs.GetInt("ScoreColorsLevel7") < 85)
                {
                    star20.SetActive(true);
                    star19.SetActive(true);
                }
                if (PlayerPrefs.GetInt("ScoreColorsLevel7") >= 85)
                {
                    star19.SetActive(true);
                    star20.SetActive(true);
                    star21.SetActive(true);
                }

                level8.sprite = colorButton.sprite;
            }
            if (PlayerPrefs.GetInt("ScoreColorsLevel8") > 0 || PlayerPrefs.GetInt("ColorsLevel9IsOpen") == 1)
            {
                if (PlayerPrefs.GetInt("ScoreColorsLevel8") > 10)
                {
                    star22.SetActive(true);
                }
                if (PlayerPrefs.GetInt("ScoreColorsLevel8") > 30 && PlayerPrefs.GetInt("ScoreColorsLevel8") < 85)
                {
                    star22.SetActive(true);
                    star23.SetActive(true);
                }
                if (PlayerPrefs.GetInt("ScoreColorsLevel8") >= 85)
                {
                    star22.SetActive(true);
                    star23.SetActive(true);
                    star24.SetActive(true);
                }

                level9.sprite = colorButton.sprite;
            }
            // Level 9 is the last Colors level. Only its score is checked and no tenth button is
            // recolored, which matches Start's removal of level10.
            if (PlayerPrefs.GetInt("ScoreColorsLevel9") > 0)
            {
                if (PlayerPrefs.GetInt("ScoreColorsLevel9") > 10)
                {
                    star25.SetActive(true);
                }
                if (PlayerPrefs.GetInt("ScoreColorsLevel9") > 30 && PlayerPrefs.GetInt("ScoreColorsLevel9") < 85)
                {
                    star25.SetActive(true);
                    star26.SetActive(true);
                }
                if (PlayerPrefs.GetInt("ScoreColorsLevel9") >= 85)
                {
                    star25.SetActive(true);
                    star26.SetActive(true);
                    star27.SetActive(true);
                }
            }
        }
        // Shapes category: nine levels, the > 85 three-star test, and the Shapes keys.
        if (CatagorSceneMananger.catagorSet == 4)
        {
            if (PlayerPrefs.GetInt("ScoreShapesLevel1") > 0 || PlayerPrefs.GetInt("ShapesLevel2IsOpen") == 1)
            {
                if (PlayerPrefs.GetInt("ScoreShapesLevel1") > 10)
                {
                    star1.SetActive(true);
                }
                if (PlayerPrefs.GetInt("ScoreShapesLevel1") > 30 && PlayerPrefs.GetInt("ScoreShapesLevel1") < 85)
                {
                    star1.SetActive(true);
                    star2.SetActive(true);
                }
                if (PlayerPrefs.GetInt("ScoreShapesLevel1") > 85)
                {
                    star1.SetActive(true);
                    star2.SetActive(true);
                    star3.SetActive(true);
                }

                level2.sprite = colorButton.sprite;

            }
            if (PlayerPrefs.GetInt("ScoreShapesLevel2") > 0 || PlayerPrefs.GetInt("ShapesLevel3IsOpen") == 1)
            {
                if (PlayerPrefs.GetInt("ScoreShapesLevel2") > 10)
                {
                    star4.SetActive(true);
                }
                if (PlayerPrefs.GetInt("ScoreShapesLevel2") > 30 && PlayerPrefs.GetInt("ScoreShapesLevel2") < 85)
                {
                    star4.SetActive(true);
                    star5.SetActive(true);
                }
                if (PlayerPrefs.GetInt("ScoreShapesLevel2") > 85)
                {
                    star4.SetActive(true);
                    star5.SetActive(true);
                    star6.SetActive(true);
                }

                level3.sprite = colorButton.sprite;
            }
            if (PlayerPrefs.GetInt("ScoreShapesLevel3") > 0 || PlayerPrefs.GetInt("ShapesLevel4IsOpen") == 1)
            {
                if (PlayerPrefs.GetInt("ScoreShapesLevel3") > 10)
                {
                    star7.SetActive(true);
                }
                if (PlayerPrefs.GetInt("ScoreShapesLevel3") > 30 && PlayerPrefs.GetInt("ScoreShapesLevel3") < 85)
                {
                    star7.SetActive(true);
                    star8.SetActive(true);
                }
                if (PlayerPrefs.GetInt("ScoreShapesLevel3") > 85)
                {
                    star7.SetActive(true);
                    star8.SetActive(true);
                    star9.SetActive(true);
                }

                level4.sprite = colorButton.sprite;
            }
            if (PlayerPrefs.GetInt("ScoreShapesLevel4") > 0 || PlayerPrefs.GetInt("ShapesLevel5IsOpen") == 1)
            {
                if (PlayerPrefs.GetInt("ScoreShapesLevel4") > 10)
                {
                    star10.SetActive(true);
                }
                if (PlayerPrefs.GetInt("ScoreShapesLevel4") > 30 && PlayerPrefs.GetInt("ScoreShapesLevel4") < 85)
                {
                    star10.SetActive(true);
                    star11.SetActive(true);
                }
                if (PlayerPrefs.GetInt("ScoreShapesLevel4") > 85)
                {
                    star10.SetActive(true);
                    star11.SetActive(true);
                    star12.SetActive(true);
                }

                level5.sprite = colorButton.sprite;
            }
            if (PlayerPrefs.GetInt("ScoreShapesLevel5") > 0 || PlayerPrefs.GetInt("ShapesLevel6IsOpen") == 1)
            {
                if (PlayerPrefs.GetInt("ScoreShapesLevel5") > 10)
                {
                    star13.SetActive(true);
                }
                if (PlayerPrefs.GetInt("ScoreShapesLevel5") > 30 && PlayerPrefs.GetInt("ScoreShapesLevel5") < 85)
                {
                    star13.SetActive(true);
                    star14.SetActive(true);
                }
                if (PlayerPrefs.GetInt("ScoreShapesLevel5") > 85)
                {
                    star13.SetActive(true);
                    star14.SetActive(true);
                    star15.SetActive(true);
                }

                level6.sprite = colorButton.sprite;
            }
            if (PlayerPrefs.GetInt("ScoreShapesLevel6") > 0 || PlayerPrefs.GetInt("ShapesLevel7IsOpen") == 1)
            {
                if (PlayerPrefs.GetInt("ScoreShapesLevel6") > 10)
                {
                    star16.SetActive(true);
                }
                if (PlayerPrefs.GetInt("ScoreShapesLevel6") > 30 && PlayerPrefs.GetInt("ScoreShapesLevel6") < 85)
                {
                    star16.SetActive(true);
                    star17.SetActive(true);
                }
                if (PlayerPrefs.GetInt("ScoreShapesLevel6") > 85)
                {
                    star16.SetActive(true);
                    star17.SetActive(true);
                    star18.SetActive(true);
                }

                level7.sprite = colorButton.sprite;
            }
            if (PlayerPrefs.GetInt("ScoreShapesLevel7") > 0 || PlayerPrefs.GetInt("ShapesLevel8IsOpen") == 1)
            {
                if (PlayerPrefs.GetInt("ScoreShapesLevel7") > 10)
                {
                    star19.SetActive(true);
                }
                if (PlayerPrefs.GetInt("ScoreShapesLevel7") > 30 && PlayerPrefs.GetInt("ScoreShapesLevel7") < 85)
                {
                    star19.SetActive(true);
                    star20.SetActive(true);
                }
                if (PlayerPrefs.GetInt("ScoreShapesLevel7") > 85)
                {
                    star19.SetActive(true);
                    star20.SetActive(true);
                    star21.SetActive(true);
                }

                level8.sprite = colorButton.sprite;
            }
            if (PlayerPrefs.GetInt("ScoreShapesLevel8") > 0 || PlayerPrefs.GetInt("ShapesLevel9IsOpen") == 1)
            {
                if (PlayerPrefs.GetInt("ScoreShapesLevel8") > 10)
                {
                    star22.SetActive(true);
                }
                if (PlayerPrefs.GetInt("ScoreShapesLevel8") > 30 && PlayerPrefs.GetInt("ScoreShapesLevel8") < 85)
                {
                    star22.SetActive(true);
                    star23.SetActive(true);
                }
                if (PlayerPrefs.GetInt("ScoreShapesLevel8") > 85)
                {
                    star22.SetActive(true);
                    star23.SetActive(true);
                    star24.SetActive(true);
                }

                level9.sprite = colorButton.sprite;
            }
            // Last Shapes level. As in category 3, there is no successor button to recolor.
            if (PlayerPrefs.GetInt("ScoreShapesLevel9") > 0)
            {
                if (PlayerPrefs.GetInt("ScoreShapesLevel9") > 10)
                {
                    star25.SetActive(true);
                }
                if (PlayerPrefs.GetInt("ScoreShapesLevel9") > 30 && PlayerPrefs.GetInt("ScoreShapesLevel9") < 85)
                {
                    star25.SetActive(true);
                    star26.SetActive(true);
                }
                if (PlayerPrefs.GetInt("ScoreShapesLevel9") > 85)
                {
                    star25.SetActive(true);
                    star26.SetActive(true);
                    star27.SetActive(true);
                }
            }
        }
    }

    /// <summary>
    /// Unlocks the level whose scene index StartLevel stored in SceneToBeRewarded. For the active
    /// category it finds the matching index, recolors that level's button and writes
    /// &lt;Category&gt;Level&lt;n&gt;IsOpen = 1, which StartLevel and ColorGiver treat as an
    /// unlock. It is called from ScoreMore(1) after coins are taken and from giveShareCoins after a
    /// share. An index that matches no case changes nothing except hiding scoreMore. No
    /// PlayerPrefs.Save call is made here, so the flag reaches disk at Unity's next save.
    /// </summary>
    void LevelToReward()
    {
        if (CatagorSceneMananger.catagorSet == 1)
        {
            // Category 1 indices rise by 12 per level, from 373 for level 2 to 469 for level 10.
            // They must stay equal to the values StartLevel maps to, or a purchase unlocks
            // nothing.
            if (SceneToBeRewarded == 373)
            {
                level2.sprite = colorButton.sprite;
                PlayerPrefs.SetInt("MixItLevel2IsOpen", 1);
            }
            if (SceneToBeRewarded == 385)
            {
                level3.sprite = colorButton.sprite;
                PlayerPrefs.SetInt("MixItLevel3IsOpen", 1);
            }
            if (SceneToBeRewarded == 397)
            {
                level4.sprite = colorButton.sprite;
                PlayerPrefs.SetInt("MixItLevel4IsOpen", 1);
            }
            if (SceneToBeRewarded == 409)
            {
                level5.sprite = colorButton.sprite;
                PlayerPrefs.SetInt("MixItLevel5IsOpen", 1);
            }
            if (SceneToBeRewarded == 421)
            {
                level6.sprite = colorButton.sprite;
                PlayerPrefs.SetInt("MixItLevel6IsOpen", 1);
            }
            if (SceneToBeRewarded == 433)
            {
                level7.sprite = colorButton.sprite;
                PlayerPrefs.SetInt("MixItLevel7IsOpen", 1);
            }
            if (SceneToBeRewarded == 445)
            {
                level8.sprite = colorButton.sprite;
                PlayerPrefs.SetInt("MixItLevel8IsOpen", 1);
            }
            if (SceneToBeRewarded == 457)
            {
                level9.sprite = colorButton.sprite;
                PlayerPrefs.SetInt("MixItLevel9IsOpen", 1);
            }
            if (SceneToBeRewarded == 469)
            {
                level10.sprite = colorButton.sprite;
                PlayerPrefs.SetInt("MixItLevel10IsOpen", 1);
            }
        }
        // Category 2 indices are irregular (11, 22, 36, 50, 65, 81, 97, 113, 129) and must match
        // StartLevel's mapping for levels 2–10.
        if (CatagorSceneMananger.catagorSet == 2)
        {

            // Scene 1, the first Numbers level, has no case because the first level is never
            // locked.
            if (SceneToBeRewarded == 11)
            {
                level2.sprite = colorButton.sprite;
                PlayerPrefs.SetInt("NumbersLevel2IsOpen", 1);
            }
            if (SceneToBeRewarded == 22)
            {
                level3.sprite = colorButton.sprite;
                PlayerPrefs.SetInt("NumbersLevel3IsOpen", 1);
            }
            if (SceneToBeRewarded == 36)
            {
                level4.sprite = colorButton.sprite;
                PlayerPrefs.SetInt("NumbersLevel4IsOpen", 1);
            }
            if (SceneToBeRewarded == 50)
            {
                level5.sprite = colorButton.sprite;
                PlayerPrefs.SetInt("NumbersLevel5IsOpen", 1);
            }
            if (SceneToBeRewarded == 65)
            {
                level6.sprite = colorButton.sprite;
                PlayerPrefs.SetInt("NumbersLevel6IsOpen", 1);
            }
            if (SceneToBeRewarded == 81)
            {
                level7.sprite = colorButton.sprite;
                PlayerPrefs.SetInt("NumbersLevel7IsOpen", 1);
            }
            if (SceneToBeRewarded == 97)
            {
                level8.sprite = colorButton.sprite;
                PlayerPrefs.SetInt("NumbersLevel8IsOpen", 1);
            }
            if (SceneToBeRewarded == 113)
            {
                level9.sprite = colorButton.sprite;
                PlayerPrefs.SetInt("NumbersLevel9IsOpen", 1);
            }
            if (SceneToBeRewarded == 129)
            {
                level10.sprite = colorButton.sprite;
                PlayerPrefs.SetInt("NumbersLevel10IsOpen", 1);
            }
        }
        // Category 3 covers levels 2–9 at indices 157 through 241, again 12 apart.
        if (CatagorSceneMananger.catagorSet == 3)
        {
            if (SceneToBeRewarded == 157)
            {
                level2.sprite = colorButton.sprite;
                PlayerPrefs.SetInt("ColorsLevel2IsOpen", 1);
            }
            if (SceneToBeRewarded == 169)
            {
                level3.sprite = colorButton.sprite;
                PlayerPrefs.SetInt("ColorsLevel3IsOpen", 1);
            }
            if (SceneToBeRewarded == 181)
            {
                level4.sprite = colorButton.sprite;
                PlayerPrefs.SetInt("ColorsLevel4IsOpen", 1);
            }
            if (SceneToBeRewarded == 193)
            {
                level5.sprite = colorButton.sprite;
                PlayerPrefs.SetInt("ColorsLevel5IsOpen", 1);
            }
            if (SceneToBeRewarded == 205)
            {
                level6.sprite = colorButton.sprite;
                PlayerPrefs.SetInt("ColorsLevel6IsOpen", 1);
            }
            if (SceneToBeRewarded == 217)
            {
                level7.sprite = colorButton.sprite;
                PlayerPrefs.SetInt("ColorsLevel7IsOpen", 1);
            }
            if (SceneToBeRewarded == 229)
            {
                level8.sprite = colorButton.sprite;
                PlayerPrefs.SetInt("ColorsLevel8IsOpen", 1);
            }
            if (SceneToBeRewarded == 241)
            {
                level9.sprite = colorButton.sprite;
                PlayerPrefs.SetInt("ColorsLevel9IsOpen", 1);
            }
        }
        // Category 4 covers levels 2–9 at indices 265 through 349, 12 apart.
        if (CatagorSceneMananger.catagorSet == 4)
        {
            if (SceneToBeRewarded == 265)
            {
                level2.sprite = colorButton.sprite;
                PlayerPrefs.SetInt("ShapesLevel2IsOpen", 1);
            }
            if (SceneToBeRewarded == 277)
            {
                level3.sprite = colorButton.sprite;
                PlayerPrefs.SetInt("ShapesLevel3IsOpen", 1);
            }
            if (SceneToBeRewarded == 289)
            {
                level4.sprite = colorButton.sprite;
                PlayerPrefs.SetInt("ShapesLevel4IsOpen", 1);
            }
            if (SceneToBeRewarded == 301)
            {
                level5.sprite = colorButton.sprite;
                PlayerPrefs.SetInt("ShapesLevel5IsOpen", 1);
            }
            if (SceneToBeRewarded == 313)
            {
                level6.sprite = colorButton.sprite;
                PlayerPrefs.SetInt("ShapesLevel6IsOpen", 1);
            }
            if (SceneToBeRewarded == 325)
            {
                level7.sprite = colorButton.sprite;
                PlayerPrefs.SetInt("ShapesLevel7IsOpen", 1);
            }
            if (SceneToBeRewarded == 337)
            {
                level8.sprite = colorButton.sprite;
                PlayerPrefs.SetInt("ShapesLevel8IsOpen", 1);
            }
            if (SceneToBeRewarded == 349)
            {
                level9.sprite = colorButton.sprite;
                PlayerPrefs.SetInt("ShapesLevel9IsOpen", 1);
            }
            if (SceneToBeRewarded == 361)
            {
                level9.sprite = colorButton.sprite;
                PlayerPrefs.SetInt("ShapesLevel9IsOpen", 1);
            }

        }
        // Hides the panel whichever branch ran, including when nothing matched.
        scoreMore.SetActive(false);
    }
    /// <summary>
    /// Entry point for a level button, given the level number 1–10. It replaces the number with the
    /// category's scene build index and remembers that index for a later reward. It then loads the
    /// scene if the level is the first one or is unlocked by score or flag, and otherwise shows the
    /// scoreMore panel. Example: in category 3, level 4 maps to 181. With ScoreColorsLevel3 at 70,
    /// scene 181 loads. With 40 and no ColorsLevel4IsOpen, the panel opens, and a later purchase
    /// unlocks level 4.
    /// </summary>
    public void StartLevel(int SceneToStart)
    {
        // The mapping tests are separate ifs, not else-ifs, so a mapped result must never equal a
        // later test value. Every result here is above 10, so no value gets remapped a second
        // time.
        if (CatagorSceneMananger.catagorSet == 1)
        {
            if (SceneToStart == 1)
            {
                // Level 1 of category 1 maps to scene 361, and later levels follow in steps of 12
                // up to 469.
                SceneToStart = 361;
            }
            if (SceneToStart == 2)
            {
                SceneToStart = 373;
            }
            if (SceneToStart == 3)
            {
                SceneToStart = 385;
            }
            if (SceneToStart == 4)
            {
                SceneToStart = 397;
            }
            if (SceneToStart == 5)
            {
                SceneToStart = 409;
            }
            if (SceneToStart == 6)
            {
                SceneToStart = 421;
            }
            if (SceneToStart == 7)
            {
                SceneToStart = 433;
            }
            if (SceneToStart == 8)
            {
                SceneToStart = 445;
            }
            if (SceneToStart == 9)
            {
                SceneToStart = 457;
            }
            if (SceneToStart == 10)
            {
                SceneToStart = 469;
            }
        }
        if (CatagorSceneMananger.catagorSet == 2)
        {
            if (SceneToStart == 1)
            {
                // Level 1 of category 2 maps to scene 1, so this assignment leaves the value
                // unchanged.
                SceneToStart = 1;
            }
            if (SceneToStart == 2)
            {
                SceneToStart = 11;
            }
            if (SceneToStart == 3)
            {
                SceneToStart = 22;
            }
            if (SceneToStart == 4)
            {
                SceneToStart = 36;
            }
            if (SceneToStart == 5)
            {
                SceneToStart = 50;
            }
            if (SceneToStart == 6)
            {
                SceneToStart = 65;
            }
            if (SceneToStart == 7)
            {
                SceneToStart = 81;
            }
            if (SceneToStart == 8)
            {
                SceneToStart = 97;
            }
            if (SceneToStart == 9)
            {
                SceneToStart = 113;
            }
            if (SceneToStart == 10)
            {
                SceneToStart = 129;
            }
        }
        // Category 3 maps only levels 1–9 (145 to 241). A level 10 request keeps the value 10,
        // which no later branch loads or locks, so nothing happens.
        if (CatagorSceneMananger.catagorSet == 3)
        {
            if (SceneToStart == 1)
            {
                SceneToStart = 145;
            }
            if (SceneToStart == 2)
            {
                SceneToStart = 157;
            }
            if (SceneToStart == 3)
            {
                SceneToStart = 169;
            }
            if (SceneToStart == 4)
            {
                SceneToStart = 181;
            }
            if (SceneToStart == 5)
            {
                SceneToStart = 193;
            }
            if (SceneToStart == 6)
            {
                SceneToStart = 205;
            }
            if (SceneToStart == 7)
            {
                SceneToStart = 217;
            }
            if (SceneToStart == 8)
            {
                SceneToStart = 229;
            }
            if (SceneToStart == 9)
            {
                SceneToStart = 241;
            }
        }
        // Category 4 maps levels 1–9 to 253 through 349, 12 apart.
        if (CatagorSceneMananger.catagorSet == 4)
        {
            if (SceneToStart == 1)
            {
                SceneToStart = 253;
            }
            if (SceneToStart == 2)
            {
                SceneToStart = 265;
            }
            if (SceneToStart == 3)
            {
                SceneToStart = 277;
            }
            if (SceneToStart == 4)
            {
                SceneToStart = 289;
            }
            if (SceneToStart == 5)
            {
                SceneToStart = 301;
            }
            if (SceneToStart == 6)
            {
                SceneToStart = 313;
            }
            if (SceneToStart == 7)
            {
                SceneToStart = 325;
            }
            if (SceneToStart == 8)
            {
                SceneToStart = 337;
            }
            if (SceneToStart == 9)
            {
                SceneToStart = 349;
            }
        }
        // Stored before any load, so that LevelToReward, reached later from the panel's buttons or
        // the share coroutine, knows which level to unlock.
        SceneToBeRewarded = SceneToStart;
        // No mapping produces 482, so this runs only when 482 itself is passed in. It then loads
        // whatever the category or unlock state.
        if (SceneToStart == 482)
        {
            // Execution continues after the load request, but none of the category checks below
            // match 482.
            Application.LoadLevel(SceneToStart);
        }

        if (CatagorSceneMananger.catagorSet == 1)
        {
            // The first level of each category has no lock and always loads.
            if (SceneToStart == 361)
            {
                Application.LoadLevel(SceneToStart);
            }
            // && binds tighter than ||, so each half pairs its condition with the scene test.
            // Level 2 here opens when level 1's score is above 50, or when MixItLevel2IsOpen is 1
            // whatever the score.
            if (PlayerPrefs.GetInt("ScoreMixItLevel1") > 50 && SceneToStart == 373 || PlayerPrefs.GetInt("MixItLevel2IsOpen") == 1 && SceneToStart == 373)
            {
                Application.LoadLevel(SceneToStart);
            }
            // From level 3 on, the rule is a score above 65 on the previous level. A
            // ScoreMixItLevel2 of 66 opens scene 385; a score of 65 does not.
            if (PlayerPrefs.GetInt("ScoreMixItLevel2") > 65 && SceneToStart == 385 || PlayerPrefs.GetInt("MixItLevel3IsOpen") == 1 && SceneToStart == 385)
            {
                Application.LoadLevel(SceneToStart);
            }
            if (PlayerPrefs.GetInt("ScoreMixItLevel3") > 65 && SceneToStart == 397 || PlayerPrefs.GetInt("MixItLevel4IsOpen") == 1 && SceneToStart == 397)
            {
                Application.LoadLevel(SceneToStart);
            }
            if (PlayerPrefs.GetInt("ScoreMixItLevel4") > 65 && SceneToStart == 409 || PlayerPrefs.GetInt("MixItLevel5IsOpen") == 1 && SceneToStart == 409)
            {
                Application.LoadLevel(SceneToStart);
            }
            if (PlayerPrefs.GetInt("ScoreMixItLevel5") > 65 && SceneToStart == 421 || PlayerPrefs.GetInt("MixItLevel6IsOpen") == 1 && SceneToStart == 421)
            {
                Application.LoadLevel(SceneToStart);
            }
            if (PlayerPrefs.GetInt("ScoreMixItLevel6") > 65 && SceneToStart == 433 || PlayerPrefs.GetInt("MixItLevel7IsOpen") == 1 && SceneToStart == 433)
            {
                Application.LoadLevel(SceneToStart);
            }
            if (PlayerPrefs.GetInt("ScoreMixItLevel7") > 65 && SceneToStart == 445 || PlayerPrefs.GetInt("MixItLevel8IsOpen") == 1 && SceneToStart == 445)
            {
                Application.LoadLevel(SceneToStart);
            }
            if (PlayerPrefs.GetInt("ScoreMixItLevel8") > 65 && SceneToStart == 457 || PlayerPrefs.GetInt("MixItLevel9IsOpen") == 1 && SceneToStart == 457)
            {
                Application.LoadLevel(SceneToStart);
            }
            if (PlayerPrefs.GetInt("ScoreMixItLevel9") > 65 && SceneToStart == 469 || PlayerPrefs.GetInt("MixItLevel10IsOpen") == 1 && SceneToStart == 469)
            {
                Application.LoadLevel(SceneToStart);
            }
            // Lock test. It is true when the requested scene is a level 2–10 index whose unlock
            // flag is not 1 and whose previous level scored at most 65. When it is true,
            // ScoreMore(0) opens the purchase panel instead of loading the scene.
            if (PlayerPrefs.GetInt("MixItLevel2IsOpen") != 1 && SceneToStart == 373 && PlayerPrefs.GetInt("ScoreMixItLevel1") <= 65 && SceneToStart == 373 || PlayerPrefs.GetInt("MixItLevel3IsOpen") != 1 && SceneToStart == 385 && PlayerPrefs.GetInt("ScoreMixItLevel2") <= 65 && SceneToStart == 385 || PlayerPrefs.GetInt("MixItLevel4IsOpen") != 1 && SceneToStart == 397 && PlayerPrefs.GetInt("ScoreMixItLevel3") <= 65 && SceneToStart == 397 || PlayerPrefs.GetInt("MixItLevel5IsOpen") != 1 && SceneToStart == 409 && PlayerPrefs.GetInt("ScoreMixItLevel4") <= 65 && SceneToStart == 409 || PlayerPrefs.GetInt("MixItLevel6IsOpen") != 1 && SceneToStart == 421 && PlayerPrefs.GetInt("ScoreMixItLevel5") <= 65 && SceneToStart == 421 || PlayerPrefs.GetInt("MixItLevel7IsOpen") != 1 && SceneToStart == 433 && PlayerPrefs.GetInt("ScoreMixItLevel6") <= 65 && SceneToStart == 433 || PlayerPrefs.GetInt("MixItLevel8IsOpen") != 1 && SceneToStart == 445 && PlayerPrefs.GetInt("ScoreMixItLevel7") <= 65 && SceneToStart == 445 || PlayerPrefs.GetInt("MixItLevel9IsOpen") != 1 && SceneToStart == 457 && PlayerPrefs.GetInt("ScoreMixItLevel8") <= 65 && SceneToStart == 457 || PlayerPrefs.GetInt("MixItLevel10IsOpen") != 1 && SceneToStart == 469 && PlayerPrefs.GetInt("ScoreMixItLevel9") <= 65 && SceneToStart == 469)
            {
                // Only shows the panel. SceneToBeRewarded already holds the locked level's index
                // for the purchase or share that may follow.
                ScoreMore(0);

            }
        }
        // Category 2 uses the same rules, with a threshold of 65 for every level.
        if (CatagorSceneMananger.catagorSet == 2)
        {
            if (SceneToStart == 1)
            {
                Application.LoadLevel(SceneToStart);
            }
            // A ScoreNumbersLevel1 of 80 loads scene 11, and so does NumbersLevel2IsOpen = 1 with
            // any score.
            if (PlayerPrefs.GetInt("ScoreNumbersLevel1") > 65 && SceneToStart == 11 || PlayerPrefs.GetInt("NumbersLevel2IsOpen") == 1 && SceneToStart == 11)
            {
                Application.LoadLevel(SceneToStart);
            }
            if (PlayerPrefs.GetInt("ScoreNumbersLevel2") > 65 && SceneToStart == 22 || PlayerPrefs.GetInt("NumbersLevel3IsOpen") == 1 && SceneToStart == 22)
            {
                Application.LoadLevel(SceneToStart);
            }
            if (PlayerPrefs.GetInt("ScoreNumbersLevel3") > 65 && SceneToStart == 36 || PlayerPrefs.GetInt("NumbersLevel4IsOpen") == 1 && SceneToStart == 36)
            {
                Application.LoadLevel(SceneToStart);
            }
            if (PlayerPrefs.GetInt("ScoreNumbersLevel4") > 65 && SceneToStart == 50 || PlayerPrefs.GetInt("NumbersLevel5IsOpen") == 1 && SceneToStart == 50)
            {
                Application.LoadLevel(SceneToStart);
            }
            if (PlayerPrefs.GetInt("ScoreNumbersLevel5") > 65 && SceneToStart == 65 || PlayerPrefs.GetInt("NumbersLevel6IsOpen") == 1 && SceneToStart == 65)
            {
                Application.LoadLevel(SceneToStart);
            }
            if (PlayerPrefs.GetInt("ScoreNumbersLevel6") > 65 && SceneToStart == 81 || PlayerPrefs.GetInt("NumbersLevel7IsOpen") == 1 && SceneToStart == 81)
            {
                Application.LoadLevel(SceneToStart);
            }
            if (PlayerPrefs.GetInt("ScoreNumbersLevel7") > 65 && SceneToStart == 97 || PlayerPrefs.GetInt("NumbersLevel8IsOpen") == 1 && SceneToStart == 97)
            {
                Application.LoadLevel(SceneToStart);
            }
            if (PlayerPrefs.GetInt("ScoreNumbersLevel8") > 65 && SceneToStart == 113 || PlayerPrefs.GetInt("NumbersLevel9IsOpen") == 1 && SceneToStart == 113)
            {
                Application.LoadLevel(SceneToStart);
            }
            if (PlayerPrefs.GetInt("ScoreNumbersLevel9") > 65 && SceneToStart == 129 || PlayerPrefs.GetInt("NumbersLevel10IsOpen") == 1 && SceneToStart == 129)
            {
                Application.LoadLevel(SceneToStart);
            }
            if (PlayerPrefs.GetInt("NumbersLevel2IsOpen") != 1 && SceneToStart == 11 && PlayerPrefs.GetInt("ScoreNumbersLevel1") <= 65 && SceneToStart == 11 || PlayerPrefs.GetInt("NumbersLevel3IsOpen") != 1 && SceneToStart == 22 && PlayerPrefs.GetInt("ScoreNumbersLevel2") <= 65 && SceneToStart == 22 || PlayerPrefs.GetInt("NumbersLevel4IsOpen") != 1 && SceneToStart == 36 && PlayerPrefs.GetInt("ScoreNumbersLevel3") <= 65 && SceneToStart == 36 || PlayerPrefs.GetInt("NumbersLevel5IsOpen") != 1 && SceneToStart == 50 && PlayerPrefs.GetInt("ScoreNumbersLevel4") <= 65 && SceneToStart == 50 || PlayerPrefs.GetInt("NumbersLevel6IsOpen") != 1 && SceneToStart == 65 && PlayerPrefs.GetInt("ScoreNumbersLevel5") <= 65 && SceneToStart == 65 || PlayerPrefs.GetInt("NumbersLevel7IsOpen") != 1 && SceneToStart == 81 && PlayerPrefs.GetInt("ScoreNumbersLevel6") <= 65 && SceneToStart == 81 || PlayerPrefs.GetInt("NumbersLevel8IsOpen") != 1 && SceneToStart == 97 && PlayerPrefs.GetInt("ScoreNumbersLevel7") <= 65 && SceneToStart == 97 || PlayerPrefs.GetInt("NumbersLevel9IsOpen") != 1 && SceneToStart == 113 && PlayerPrefs.GetInt("ScoreNumbersLevel8") <= 65 && SceneToStart == 113 || PlayerPrefs.GetInt("NumbersLevel10IsOpen") != 1 && SceneToStart == 129 && PlayerPrefs.GetInt("ScoreNumbersLevel9") <= 65 && SceneToStart == 129)
            {
                ScoreMore(0);
            }
        }
        // Category 3: scenes 145–241, nine levels, and a threshold of 65 on the previous level.
        if (CatagorSceneMananger.catagorSet == 3)
        {
            if (SceneToStart == 145)
            {
                Application.LoadLevel(SceneToStart);
            }
            if (PlayerPrefs.GetInt("ScoreColorsLevel1") > 65 && SceneToStart == 157 || PlayerPrefs.GetInt("ColorsLevel2IsOpen") == 1 && SceneToStart == 157)
            {
                Application.LoadLevel(SceneToStart);
            }
            if (PlayerPrefs.GetInt("ScoreColorsLevel2") > 65 && SceneToStart == 169 || PlayerPrefs.GetInt("ColorsLevel3IsOpen") == 1 && SceneToStart == 169)
            {
                Application.LoadLevel(SceneToStart);
            }
            if (PlayerPrefs.GetInt("ScoreColorsLevel3") > 65 && SceneToStart == 181 || PlayerPrefs.GetInt("ColorsLevel4IsOpen") == 1 && SceneToStart == 181)
            {
                Application.LoadLevel(SceneToStart);
            }
            if (PlayerPrefs.GetInt("ScoreColorsLevel4") > 65 && SceneToStart == 193 || PlayerPrefs.GetInt("ColorsLevel5IsOpen") == 1 && SceneToStart == 193)
            {
                Application.LoadLevel(SceneToStart);
            }
            if (PlayerPrefs.GetInt("ScoreColorsLevel5") > 65 && SceneToStart == 205 || PlayerPrefs.GetInt("ColorsLevel6IsOpen") == 1 && SceneToStart == 205)
            {
                Application.LoadLevel(SceneToStart);
            }
            if (PlayerPrefs.GetInt("ScoreColorsLevel6") > 65 && SceneToStart == 217 || PlayerPrefs.GetInt("ColorsLevel7IsOpen") == 1 && SceneToStart == 217)
            {
                Application.LoadLevel(SceneToStart);
            }
            if (PlayerPrefs.GetInt("ScoreColorsLevel7") > 65 && SceneToStart == 229 || PlayerPrefs.GetInt("ColorsLevel8IsOpen") == 1 && SceneToStart == 229)
            {
                Application.LoadLevel(SceneToStart);
            }
            if (PlayerPrefs.GetInt("ScoreColorsLevel8") > 65 && SceneToStart == 241 || PlayerPrefs.GetInt("ColorsLevel9IsOpen") == 1 && SceneToStart == 241)
            {
                Application.LoadLevel(SceneToStart);
            }
            if (PlayerPrefs.GetInt("ColorsLevel2IsOpen") != 1 && SceneToStart == 157 && PlayerPrefs.GetInt("ScoreColorsLevel1") <= 65 && SceneToStart == 157 || PlayerPrefs.GetInt("ColorsLevel3IsOpen") != 1 && SceneToStart == 169 && PlayerPrefs.GetInt("ScoreColorsLevel2") <= 65 && SceneToStart == 169 || PlayerPrefs.GetInt("ColorsLevel4IsOpen") != 1 && SceneToStart == 181 && PlayerPrefs.GetInt("ScoreColorsLevel3") <= 65 && SceneToStart == 181 || PlayerPrefs.GetInt("ColorsLevel5IsOpen") != 1 && SceneToStart == 193 && PlayerPrefs.GetInt("ScoreColorsLevel4") <= 65 && SceneToStart == 193 || PlayerPrefs.GetInt("ColorsLevel6IsOpen") != 1 && SceneToStart == 205 && PlayerPrefs.GetInt("ScoreColorsLevel5") <= 65 && SceneToStart == 205 || PlayerPrefs.GetInt("ColorsLevel7IsOpen") != 1 && SceneToStart == 217 && PlayerPrefs.GetInt("ScoreColorsLevel6") <= 65 && SceneToStart == 217 || PlayerPrefs.GetInt("ColorsLevel8IsOpen") != 1 && SceneToStart == 229 && PlayerPrefs.GetInt("ScoreColorsLevel7") <= 65 && SceneToStart == 229 || PlayerPrefs.GetInt("ColorsLevel9IsOpen") != 1 && SceneToStart == 241 && PlayerPrefs.GetInt("ScoreColorsLevel8") <= 65 && SceneToStart == 241)
            {
                ScoreMore(0);
            }
        }
        // Category 4: scenes 253–349, nine levels, and a threshold of 65 on the previous level.
        if (CatagorSceneMananger.catagorSet == 4)
        {
            if (SceneToStart == 253)
            {
                Application.LoadLevel(SceneToStart);
            }
            if (PlayerPrefs.GetInt("ScoreShapesLevel1") > 65 && SceneToStart == 265 || PlayerPrefs.GetInt("ShapesLevel2IsOpen") == 1 && SceneToStart == 265)
            {
                Application.LoadLevel(SceneToStart);
            }
            if (PlayerPrefs.GetInt("ScoreShapesLevel2") > 65 && SceneToStart == 277 || PlayerPrefs.GetInt("ShapesLevel3IsOpen") == 1 && SceneToStart == 277)
            {
                Application.LoadLevel(SceneToStart);
            }
            if (PlayerPrefs.GetInt("ScoreShapesLevel3") > 65 && SceneToStart == 289 || PlayerPrefs.GetInt("ShapesLevel4IsOpen") == 1 && SceneToStart == 289)
            {
                Application.LoadLevel(SceneToStart);
            }
            if (PlayerPrefs.GetInt("ScoreShapesLevel4") > 65 && SceneToStart == 301 || PlayerPrefs.GetInt("ShapesLevel5IsOpen") == 1 && SceneToStart == 301)
            {
                Application.LoadLevel(SceneToStart);
            }
            if (PlayerPrefs.GetInt("ScoreShapesLevel5") > 65 && SceneToStart == 313 || PlayerPrefs.GetInt("ShapesLevel6IsOpen") == 1 && SceneToStart == 313)
            {
                Application.LoadLevel(SceneToStart);
            }
            if (PlayerPrefs.GetInt("ScoreShapesLevel6") > 65 && SceneToStart == 325 || PlayerPrefs.GetInt("ShapesLevel7IsOpen") == 1 && SceneToStart == 325)
            {
                Application.LoadLevel(SceneToStart);
            }
            if (PlayerPrefs.GetInt("ScoreShapesLevel7") > 65 && SceneToStart == 337 || PlayerPrefs.GetInt("ShapesLevel8IsOpen") == 1 && SceneToStart == 337)
            {
                Application.LoadLevel(SceneToStart);
            }
            if (PlayerPrefs.GetInt("ScoreShapesLevel8") > 65 && SceneToStart == 349 || PlayerPrefs.GetInt("ShapesLevel9IsOpen") == 1 && SceneToStart == 349)
            {
                Application.LoadLevel(SceneToStart);
            }
            if (PlayerPrefs.GetInt("ShapesLevel2IsOpen") != 1 && SceneToStart == 265 && PlayerPrefs.GetInt("ScoreShapesLevel1") <= 65 && SceneToStart == 265 || PlayerPrefs.GetInt("ShapesLevel3IsOpen") != 1 && SceneToStart == 277 && PlayerPrefs.GetInt("ScoreShapesLevel2") <= 65 && SceneToStart == 277 || PlayerPrefs.GetInt("ShapesLevel4IsOpen") != 1 && SceneToStart == 289 && PlayerPrefs.GetInt("ScoreShapesLevel3") <= 65 && SceneToStart == 289 || PlayerPrefs.GetInt("ShapesLevel5IsOpen") != 1 && SceneToStart == 301 && PlayerPrefs.GetInt("ScoreShapesLevel4") <= 65 && SceneToStart == 301 || PlayerPrefs.GetInt("ShapesLevel6IsOpen") != 1 && SceneToStart == 313 && PlayerPrefs.GetInt("ScoreShapesLevel5") <= 65 && SceneToStart == 313 || PlayerPrefs.GetInt("ShapesLevel7IsOpen") != 1 && SceneToStart == 325 && PlayerPrefs.GetInt("ScoreShapesLevel6") <= 65 && SceneToStart == 325 || PlayerPrefs.GetInt("ShapesLevel8IsOpen") != 1 && SceneToStart == 337 && PlayerPrefs.GetInt("ScoreShapesLevel7") <= 65 && SceneToStart == 337 || PlayerPrefs.GetInt("ShapesLevel9IsOpen") != 1 && SceneToStart == 349 && PlayerPrefs.GetInt("ScoreShapesLevel8") <= 65 && SceneToStart == 349)
            {
                ScoreMore(0);
            }
        }
    }

    /// <summary>
    /// Removes the handler added in Start. Otherwise the static event would keep a reference to
    /// this destroyed component and call it on the next credit.
    /// </summary>
    void OnDestroy()
    {
        SupersonicEvents.onOfferwallAdCreditedEvent -= OfferwallAdCreditedEvent;
    }

    /// <summary>
    /// Supersonic offerwall callback that adds credited coins to the Coins key. The dictionary must
    /// hold a "credits" entry that converts to int, except on the very first credit, when that
    /// entry is overwritten with 50 before it is read. Example: the first credit ever, with 100
    /// coins stored. FirstRunOfferWall is 0, so credits becomes 50 and Coins becomes 150. The flag
    /// is then set, so later credits add their real amount.
    /// </summary>
    void OfferwallAdCreditedEvent(Dictionary<string, object> dict)
    {
        // Stays 0 until the first credit is handled, because GetInt returns 0 for a key that was
        // never written.
        int firstRunOfferWall = PlayerPrefs.GetInt("FirstRunOfferWall");
        if (firstRunOfferWall == 0)
        {
            PlayerPrefs.SetInt("FirstRunOfferWall", 1);
            dict["credits"] = 50;
        }
        // Convert.ToInt32 accepts the boxed value whether it arrives as an int, a long or a
        // numeric string. A value that is non-numeric or outside the int range throws before Coins
        // is changed.
        int coins = PlayerPrefs.GetInt("Coins") + Convert.ToInt32(dict["credits"]);
        PlayerPrefs.SetInt("Coins", coins);
        // Saved at once, so credited coins survive a crash or forced close that happens before
        // Unity's own save on quit.
        PlayerPrefs.Save();
        // Zeroes the entry in the caller's dictionary after the coins have been added; the local
        // sum already holds the credited amount.
        dict["credits"] = 0;

    }

    /// <summary>
    /// Handler for the scoreMore and getFreeCoins panel buttons, switching on a code. 0 opens the
    /// panel, 1 buys the pending level for 250 coins, 2 opens the offerwall, and 4 closes both
    /// panels. Any other code does nothing.
    /// </summary>
    public void ScoreMore(int i)
    {
        if (i == 0)
        {
            scoreMore.SetActive(true);

        }
        if (i == 1)
        {
            // A purchase needs at least 250 coins. With fewer, the free-coins prompt opens and the
            // balance is left unchanged.
            if (PlayerPrefs.GetInt("Coins") < 250)
            {
                getFreeCoins.SetActive(true);
            }
            else
            {
                // Example: 300 coins become 50 and are saved at once. The panel then closes and
                // LevelToReward unlocks the level recorded by the last StartLevel call.
                int coins = PlayerPrefs.GetInt("Coins") - 250;
                PlayerPrefs.SetInt("Coins", coins);
                PlayerPrefs.Save();
                scoreMore.SetActive(false);
                // The coins are already deducted when this runs. Which level gets unlocked depends
                // only on SceneToBeRewarded.
                LevelToReward();
            }
        }
        if (i == 2)
        {
            // Opens the Supersonic offerwall. Coins earned there arrive later through
            // OfferwallAdCreditedEvent, not as a result of this call.
            Supersonic.Agent.showOfferwall();
        }
        if (i == 3)
        {
        }
        // Close action for both panels.
        if (i == 4)
        {
            scoreMore.SetActive(false);
            getFreeCoins.SetActive(false);
        }
    }


    /// <summary>
    /// Per-frame refresh. It recomputes stars and button sprites, rewrites the coin labels, hides
    /// the free-coins prompt once the balance is enough, and handles the back key. Reading
    /// PlayerPrefs every frame keeps the screen in step with writes from any handler above, with no
    /// explicit refresh calls.
    /// </summary>
    void Update()
    {
        ColorGiver();
        // Coins is 0 when never written, so a new player sees 0 here and "You only have 0 Coins"
        // in the prompt.
        CoinsCount1.text = PlayerPrefs.GetInt("Coins").ToString();
        onlyHaveCoins.text = "You only have " + PlayerPrefs.GetInt("Coins").ToString() + " Coins";
        // Closes the prompt automatically once offerwall credits lift the balance to 250, the
        // purchase price used in ScoreMore.
        if (PlayerPrefs.GetInt("Coins") >= 250)
        {
            getFreeCoins.SetActive(false);
        }
        // On Android, Unity reports the back button as KeyCode.Escape, so back also leaves this
        // screen for the scene named Catagor.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel("Catagor");
        }
    }
}
