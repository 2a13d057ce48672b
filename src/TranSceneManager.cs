/*
 * Runs the results screen shown after a level. Awake scales the static Clock.score by 100 and
 * decides whether the category-complete panel replaces the buttons. Start stops the level music
 * and stores a new best score. Update then counts a displayed score up frame by frame, lighting
 * stars with a ding at set values. Buttons call NextLevel, Restart or the menu loaders, each
 * picking a scene name from the static category number and the stored "LevelIs" value, and leaving
 * the scene destroys this object, which triggers the interstitial ad.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class TranSceneManager : MonoBehaviour
{

	/// <summary>
	/// Label that Update rewrites with the rising counter, not with Clock.score directly.
	/// </summary>
	public Text Score;
	public GameObject star1;
	public GameObject star2;
	public GameObject star3;
	public GameObject buttons;
	/// <summary>
	/// Completion panel that Awake shows in place of the buttons object once the stored "LevelIs"
	/// value reaches the category's last level.
	/// </summary>
	public GameObject doneCata;

	/// <summary>
	/// Panel flashed by ShowWindow when NextLevel is refused for a low score.
	/// </summary>
	public GameObject lessThan50;
	/// <summary>
	/// Counter shown in Score; Update raises it once per frame up to the scaled score, and the star
	/// and ding checks both read and advance it.
	/// </summary>
	private int scoreCounter;


	// Use this for initialization
	void Awake ()
	{
		// Awake runs once per scene load, so the score is scaled exactly once here, before Start
		// saves it. For example 0.7 becomes 70, the scale that the 50-point gate in NextLevel, the
		// star values in Update and the stored best scores all use.
		Clock.score *= 100;

		// When the stored "LevelIs" value reaches 10 for categories 1 and 2, or 9 for categories 3
		// and 4, the completion panel is shown and the normal buttons are hidden, so NextLevel and
		// Restart cannot be pressed. The four checks differ only in category and threshold.
		if (CatagorSceneMananger.catagorSet == 1 && PlayerPrefs.GetInt("LevelIs") == 10) 
		{
			doneCata.SetActive (true);
			buttons.SetActive (false);
		}
		if (CatagorSceneMananger.catagorSet == 2 && PlayerPrefs.GetInt("LevelIs") == 10) 
		{
			doneCata.SetActive (true);
			buttons.SetActive (false);
		}
		if(CatagorSceneMananger.catagorSet == 3 && PlayerPrefs.GetInt("LevelIs") == 9)
		{
			doneCata.SetActive (true);
			buttons.SetActive (false);
		}
		if(CatagorSceneMananger.catagorSet == 4 && PlayerPrefs.GetInt("LevelIs") == 9)
		{
			doneCata.SetActive (true);
			buttons.SetActive (false);
		}

		// Stars start hidden here and are switched on by Update as the counter rises.
		star1.SetActive (false);
		star2.SetActive (false);
		star3.SetActive (false);
	}

	// Use this for initialization
	void Start ()
	{
		// The MusicManager singleton must already exist when this scene starts; in-game music is
		// stopped before the best score is saved.
		MusicManager.instance.StopInGameMusic(); 
		setScoreToLevelScene ();
	}

	/// <summary>
	/// Advances only when the scaled score is at least 50; otherwise the under-50 message is
	/// flashed and nothing loads. Within the category chosen by catagorSet, stored level n loads
	/// scene n+1 of the same family, so category 2 with LevelIs 4 loads NumbersLevel5. Only one
	/// branch can match, because LevelIs does not change between the checks.
	/// </summary>
	public void NextLevel()
	{
		if ( Clock.score >= 50)
		{
			if (CatagorSceneMananger.catagorSet == 1)
			{
				if (PlayerPrefs.GetInt ("LevelIs") == 1) 
				{
					Application.LoadLevel ("ColorsLevel2");  
				}
				if (PlayerPrefs.GetInt ("LevelIs") == 2) 
				{
					Application.LoadLevel ("ColorsLevel3");
				}
				if (PlayerPrefs.GetInt ("LevelIs") == 3) 
				{
					Application.LoadLevel ("ColorsLevel4");
				}
				if (PlayerPrefs.GetInt ("LevelIs") == 4) 
				{
					Application.LoadLevel ("ColorsLevel5");
				}
				if (PlayerPrefs.GetInt ("LevelIs") == 5) 
				{
					Application.LoadLevel ("ColorsLevel6");
				}
				if (PlayerPrefs.GetInt ("LevelIs") == 6) 
				{
					Application.LoadLevel ("ColorsLevel7");     
				}
				if (PlayerPrefs.GetInt ("LevelIs") == 7) 
				{
					Application.LoadLevel ("ColorsLevel8");  
				}
				if (PlayerPrefs.GetInt ("LevelIs") == 8) 
				{
					Application.LoadLevel ("ColorsLevel9");
				}
				if (PlayerPrefs.GetInt ("LevelIs") == 9) 
				{
					Application.LoadLevel ("ColorsLevel10");
				}
			}
			if (CatagorSceneMananger.catagorSet == 2)
			{
				if (PlayerPrefs.GetInt ("LevelIs") == 1) 
				{
					Application.LoadLevel ("NumbersLevel2");  
				}
				if (PlayerPrefs.GetInt ("LevelIs") == 2) 
				{
					Application.LoadLevel ("NumbersLevel3");
				}
				if (PlayerPrefs.GetInt ("LevelIs") == 3) 
				{
					Application.LoadLevel ("NumbersLevel4");
				}
				if (PlayerPrefs.GetInt ("LevelIs") == 4) 
				{
					Application.LoadLevel ("NumbersLevel5");
				}
				if (PlayerPrefs.GetInt ("LevelIs") == 5) 
				{
					Application.LoadLevel ("NumbersLevel6");
				}
				if (PlayerPrefs.GetInt ("LevelIs") == 6) 
				{
					Application.LoadLevel ("NumbersLevel7");     
				}
				if (PlayerPrefs.GetInt ("LevelIs") == 7) 
				{
					Application.LoadLevel ("NumbersLevel8");  
				}
				if (PlayerPrefs.GetInt ("LevelIs") == 8) 
				{
					Application.LoadLevel ("NumbersLevel9");
				}
				if (PlayerPrefs.GetInt ("LevelIs") == 9) 
				{
					Application.LoadLevel ("NumbersLevel10");
				}
				// In category 2 only, level 10 goes back to the category screen. For category 1
				// level 10, and for categories 3 and 4 level 9, no branch matches and the button
				// does nothing.
				if (PlayerPrefs.GetInt ("LevelIs") == 10) 
				{
					Application.LoadLevel ("Catagor");
				}
			}
			if (CatagorSceneMananger.catagorSet == 3)
			{
				if (PlayerPrefs.GetInt ("LevelIs") == 1) 
				{
					Application.LoadLevel ("MixItLevel2");                        
				}
				if (PlayerPrefs.GetInt ("LevelIs") == 2) 
				{
					Application.LoadLevel ("MixItLevel3");   
				}
				if (PlayerPrefs.GetInt ("LevelIs") == 3) 
				{
					Application.LoadLevel ("MixItLevel4");  
				}
				if (PlayerPrefs.GetInt ("LevelIs") == 4) 
				{
					Application.LoadLevel ("MixItLevel5");   
				}
				if (PlayerPrefs.GetInt ("LevelIs") == 5) 
				{
					Application.LoadLevel ("MixItLevel6");  
				}
				if (PlayerPrefs.GetInt ("LevelIs") == 6) 
				{
					Application.LoadLevel ("MixItLevel7");                        
				}
				if (PlayerPrefs.GetInt ("LevelIs") == 7) 
				{
					Application.LoadLevel ("MixItLevel8");                        
				}
				if (PlayerPrefs.GetInt ("LevelIs") == 8) 
				{
					Application.LoadLevel ("MixItLevel9");                        
				}
			}
			if (CatagorSceneMananger.catagorSet == 4)
			{
				if (PlayerPrefs.GetInt ("LevelIs") == 1) 
				{
					Application.LoadLevel ("ShapesLevel2");        
				}
				if (PlayerPrefs.GetInt ("LevelIs") == 2) 
				{
					Application.LoadLevel ("ShapesLevel3");  
				}
				if (PlayerPrefs.GetInt ("LevelIs") == 3) 
				{
					Application.LoadLevel ("ShapesLevel4");  
				}
				if (PlayerPrefs.GetInt ("LevelIs") == 4) 
				{
					Application.LoadLevel ("ShapesLevel5");  
				}
				if (PlayerPrefs.GetInt ("LevelIs") == 5) 
				{
					Application.LoadLevel ("ShapesLevel6");  
				}
				if (PlayerPrefs.GetInt ("LevelIs") == 6) 
				{
					Application.LoadLevel ("ShapesLevel7");        
				}
				if (PlayerPrefs.GetInt ("LevelIs") == 7) 
				{
					Application.LoadLevel ("ShapesLevel8");        
				}
				if (PlayerPrefs.GetInt ("LevelIs") == 8) 
				{
					Application.LoadLevel ("ShapesLevel9");        
				}
			}
		}
		else 
		{
			// The player stays on this screen; the message hides itself after two seconds.
			StartCoroutine (ShowWindow ());
		}
	}
	/// <summary>
	/// Reloads the scene for the stored level in the current category, using the same catagorSet
	/// and LevelIs values as NextLevel but with no score gate. As there, category 2 level 10
	/// returns to the category screen, and values with no matching branch leave the scene
	/// unchanged.
	/// </summary>
	public void Restart()
	{
		if (CatagorSceneMananger.catagorSet == 1)
		{
			if (PlayerPrefs.GetInt ("LevelIs") == 1) 
			{
				Application.LoadLevel ("ColorsLevel1");  
			}
			if (PlayerPrefs.GetInt ("LevelIs") == 2) 
			{
				Application.LoadLevel ("ColorsLevel2");
			}
			if (PlayerPrefs.GetInt ("LevelIs") == 3) 
			{
				Application.LoadLevel ("ColorsLevel3");
			}
			if (PlayerPrefs.GetInt ("LevelIs") == 4) 
			{
				Application.LoadLevel ("ColorsLevel4");
			}
			if (PlayerPrefs.GetInt ("LevelIs") == 5) 
			{
				Application.LoadLevel ("ColorsLevel5");
			}
			if (PlayerPrefs.GetInt ("LevelIs") == 6) 
			{
				Application.LoadLevel ("ColorsLevel6");     
			}
			if (PlayerPrefs.GetInt ("LevelIs") == 7) 
			{
				Application.LoadLevel ("ColorsLevel7");  
			}
			if (PlayerPrefs.GetInt ("LevelIs") == 8) 
			{
				Application.LoadLevel ("ColorsLevel8");
			}
			if (PlayerPrefs.GetInt ("LevelIs") == 9) 
			{
				Application.LoadLevel ("ColorsLevel9");
			}
		}
		if (CatagorSceneMananger.catagorSet == 2)
		{
			if (PlayerPrefs.GetInt ("LevelIs") == 1) 
			{
				Application.LoadLevel ("NumbersLevel1");  
			}
			if (PlayerPrefs.GetInt ("LevelIs") == 2) 
			{
				Application.LoadLevel ("NumbersLevel2");
			}
			if (PlayerPrefs.GetInt ("LevelIs") == 3) 
			{
				Application.LoadLevel ("NumbersLevel3");
			}
			if (PlayerPrefs.GetInt ("LevelIs") == 4) 
			{
				Application.LoadLevel ("NumbersLevel4");
			}
			if (PlayerPrefs.GetInt ("LevelIs") == 5) 
			{
				Application.LoadLevel ("NumbersLevel5");
			}
			if (PlayerPrefs.GetInt ("LevelIs") == 6) 
			{
				Application.LoadLevel ("NumbersLevel6");     
			}
			if (PlayerPrefs.GetInt ("LevelIs") == 7) 
			{
				Application.LoadLevel ("NumbersLevel7");  
			}
			if (PlayerPrefs.GetInt ("LevelIs") == 8) 
			{
				Application.LoadLevel ("NumbersLevel8");
			}
			if (PlayerPrefs.GetInt ("LevelIs") == 9) 
			{
				Application.LoadLevel ("NumbersLevel9");
			}
			if (PlayerPrefs.GetInt ("LevelIs") == 10) 
			{
				Application.LoadLevel ("Catagor");
			}
		}
		if (CatagorSceneMananger.catagorSet == 3)
		{
			if (PlayerPrefs.GetInt ("LevelIs") == 1) 
			{
				Application.LoadLevel ("MixItLevel1");                        
			}
			if (PlayerPrefs.GetInt ("LevelIs") == 2) 
			{
				Application.LoadLevel ("MixItLevel2");   
			}
			if (PlayerPrefs.GetInt ("LevelIs") == 3) 
			{
				Application.LoadLevel ("MixItLevel3");  
			}
			if (PlayerPrefs.GetInt ("LevelIs") == 4) 
			{
				Application.LoadLevel ("MixItLevel4");   
			}
			if (PlayerPrefs.GetInt ("LevelIs") == 5) 
			{
				Application.LoadLevel ("MixItLevel5");  
			}
			if (PlayerPrefs.GetInt ("LevelIs") == 6) 
			{
				Application.LoadLevel ("MixItLevel6");                        
			}
			if (PlayerPrefs.GetInt ("LevelIs") == 7) 
			{
				Application.LoadLevel ("MixItLevel7");                        
			}
			if (PlayerPrefs.GetInt ("LevelIs") == 8) 
			{
				Application.LoadLevel ("MixItLevel8");                        
			}
		}
		if (CatagorSceneMananger.catagorSet == 4)
		{
			if (PlayerPrefs.GetInt ("LevelIs") == 1) 
			{
				Application.LoadLevel ("ShapesLevel1");        
			}
			if (PlayerPrefs.GetInt ("LevelIs") == 2) 
			{
				Application.LoadLevel ("ShapesLevel2");  
			}
			if (PlayerPrefs.GetInt ("LevelIs") == 3) 
			{
				Application.LoadLevel ("ShapesLevel3");  
			}
			if (PlayerPrefs.GetInt ("LevelIs") == 4) 
			{
				Application.LoadLevel ("ShapesLevel4");  
			}
			if (PlayerPrefs.GetInt ("LevelIs") == 5) 
			{
				Application.LoadLevel ("ShapesLevel5");  
			}
			if (PlayerPrefs.GetInt ("LevelIs") == 6) 
			{
				Application.LoadLevel ("ShapesLevel6");        
			}
			if (PlayerPrefs.GetInt ("LevelIs") == 7) 
			{
				Application.LoadLevel ("ShapesLevel7");        
			}
			if (PlayerPrefs.GetInt ("LevelIs") == 8) 
			{
				Application.LoadLevel ("ShapesLevel8");        
			}
		}
	}

	/// <summary>
	/// Shows the under-50 panel for two seconds of scaled game time, then hides it again.
	/// </summary>
	IEnumerator ShowWindow()
	{
		lessThan50.SetActive(true);
		yield return new WaitForSeconds (2.0f);
		lessThan50.SetActive (false);
	}
	/// <summary>
	/// Runs when this object is destroyed, which happens on every scene change away from this
	/// screen, so each exit path shows an interstitial unless "Noads" is set. An unset key reads as
	/// 0 and so still shows the ad.
	/// </summary>
	void OnDestroy()
	{
		if(PlayerPrefs.GetInt("Noads") == 0)
		{
			Supersonic.Agent.showInterstitial ();
		}
	}
	/// <summary>
	/// Saves the score as a per-level best. The key is chosen from catagorSet and LevelIs, and it
	/// is written only when the stored value is lower than the current score. A missing key reads
	/// as 0, so a first positive score is always saved; for example, stored 60 and score 72.4
	/// stores Mathf.Round(72.4) = 72.
	/// </summary>
	void setScoreToLevelScene()
	{
		if (CatagorSceneMananger.catagorSet == 1) 
		{
			// Each check compares the stored int with the float score. A score only a fraction
			// above the stored best still passes, and the rounded value written may equal the old
			// one: stored 72 and score 72.3 writes 72 again.
			if (PlayerPrefs.GetInt ("LevelIs") == 1 && PlayerPrefs.GetInt ("ScoreMixItLevel1") < Clock.score) 
			{
				PlayerPrefs.SetInt ("ScoreMixItLevel1", (int)Mathf.Round (Clock.score));
			}

			if (PlayerPrefs.GetInt ("LevelIs") == 2 && PlayerPrefs.GetInt ("ScoreMixItLevel2") < Clock.score) 
			{
				PlayerPrefs.SetInt ("ScoreMixItLevel2", (int)Mathf.Round (Clock.score));
			}

			if (PlayerPrefs.GetInt ("LevelIs") == 3 && PlayerPrefs.GetInt ("ScoreMixItLevel3") < Clock.score) 
			{
				PlayerPrefs.SetInt ("ScoreMixItLevel3", (int)Mathf.Round (Clock.score));
			}

			if (PlayerPrefs.GetInt ("LevelIs") == 4 && PlayerPrefs.GetInt ("ScoreMixItLevel4") < Clock.score) 
			{
				PlayerPrefs.SetInt ("ScoreMixItLevel4", (int)Mathf.Round (Clock.score));
			}

			if (PlayerPrefs.GetInt ("LevelIs") == 5 && PlayerPrefs.GetInt ("ScoreMixItLevel5") < Clock.score) 
			{
				PlayerPrefs.SetInt ("ScoreMixItLevel5", (int)Mathf.Round (Clock.score));
			}

			if (PlayerPrefs.GetInt ("LevelIs") == 6 && PlayerPrefs.GetInt ("ScoreMixItLevel6") < Clock.score) 
			{
				PlayerPrefs.SetInt ("ScoreMixItLevel6", (int)Mathf.Round (Clock.score));
			}

			if (PlayerPrefs.GetInt ("LevelIs") == 7 && PlayerPrefs.GetInt ("ScoreMixItLevel7") < Clock.score) 
			{
				PlayerPrefs.SetInt ("ScoreMixItLevel7", (int)Mathf.Round (Clock.score));
			}

			if (PlayerPrefs.GetInt ("LevelIs") == 8 && PlayerPrefs.GetInt ("ScoreMixItLevel8") < Clock.score) 
			{
				PlayerPrefs.SetInt ("ScoreMixItLevel8", (int)Mathf.Round (Clock.score));
			}

			if (PlayerPrefs.GetInt ("LevelIs") == 9 && PlayerPrefs.GetInt ("ScoreMixItLevel9") < Clock.score) 
			{
				PlayerPrefs.SetInt ("ScoreMixItLevel9", (int)Mathf.Round (Clock.score));
			}

			if (PlayerPrefs.GetInt ("LevelIs") == 10 && PlayerPrefs.GetInt ("ScoreMixItLevel10") < Clock.score) 
			{
				PlayerPrefs.SetInt ("ScoreMixItLevel10", (int)Mathf.Round (Clock.score));
			}
		}
		if (CatagorSceneMananger.catagorSet == 2) 
		{
			if (PlayerPrefs.GetInt ("LevelIs") == 1 && PlayerPrefs.GetInt ("ScoreNumbersLevel1") < Clock.score) 
			{
				PlayerPrefs.SetInt ("ScoreNumbersLevel1", (int)Mathf.Round (Clock.score));
			}

			if (PlayerPrefs.GetInt ("LevelIs") == 2 && PlayerPrefs.GetInt ("ScoreNumbersLevel2") < Clock.score) 
			{
				PlayerPrefs.SetInt ("ScoreNumbersLevel2", (int)Mathf.Round (Clock.score));
			}

			if (PlayerPrefs.GetInt ("LevelIs") == 3 && PlayerPrefs.GetInt ("ScoreNumbersLevel3") < Clock.score) 
			{
				PlayerPrefs.SetInt ("ScoreNumbersLevel3", (int)Mathf.Round (Clock.score));
			}

			if (PlayerPrefs.GetInt ("LevelIs") == 4 && PlayerPrefs.GetInt ("ScoreNumbersLevel4") < Clock.score) 
			{
				PlayerPrefs.SetInt ("ScoreNumbersLevel4", (int)Mathf.Round (Clock.score));
			}

			if (PlayerPrefs.GetInt ("LevelIs") == 5 && PlayerPrefs.GetInt ("ScoreNumbersLevel5") < Clock.score) 
			{
				PlayerPrefs.SetInt ("ScoreNumbersLevel5", (int)Mathf.Round (Clock.score));
			}

			if (PlayerPrefs.GetInt ("LevelIs") == 6 && PlayerPrefs.GetInt ("ScoreNumbersLevel6") < Clock.score) 
			{
				PlayerPrefs.SetInt ("ScoreNumbersLevel6", (int)Mathf.Round (Clock.score));
			}

			if (PlayerPrefs.GetInt ("LevelIs") == 7 && PlayerPrefs.GetInt ("ScoreNumbersLevel7") < Clock.score) 
			{
				PlayerPrefs.SetInt ("ScoreNumbersLevel7", (int)Mathf.Round (Clock.score));
			}

			if (PlayerPrefs.GetInt ("LevelIs") == 8 && PlayerPrefs.GetInt ("ScoreNumbersLevel8") < Clock.score) 
			{
				PlayerPrefs.SetInt ("ScoreNumbersLevel8", (int)Mathf.Round (Clock.score));
			}

			if (PlayerPrefs.GetInt ("LevelIs") == 9 && PlayerPrefs.GetInt ("ScoreNumbersLevel9") < Clock.score) 
			{
				PlayerPrefs.SetInt ("ScoreNumbersLevel9", (int)Mathf.Round (Clock.score));
			}

			if (PlayerPrefs.GetInt ("LevelIs") == 10 && PlayerPrefs.GetInt ("ScoreNumbersLevel10") < Clock.score) 
			{
				PlayerPrefs.SetInt ("ScoreNumbersLevel10", (int)Mathf.Round (Clock.score));
			}
		}
		if (CatagorSceneMananger.catagorSet == 3) 
		{
			if (PlayerPrefs.GetInt ("LevelIs") == 1 && PlayerPrefs.GetInt ("ScoreColorsLevel1") < Clock.score) 
			{
				PlayerPrefs.SetInt ("ScoreColorsLevel1", (int)Mathf.Round (Clock.score));
			}

			if (PlayerPrefs.GetInt ("LevelIs") == 2 && PlayerPrefs.GetInt ("ScoreColorsLevel2") < Clock.score) 
			{
				PlayerPrefs.SetInt ("ScoreColorsLevel2", (int)Mathf.Round (Clock.score));
			}

			if (PlayerPrefs.GetInt ("LevelIs") == 3 && PlayerPrefs.GetInt ("ScoreColorsLevel3") < Clock.score) 
			{
				PlayerPrefs.SetInt ("ScoreColorsLevel3", (int)Mathf.Round (Clock.score));
			}

			if (PlayerPrefs.GetInt ("LevelIs") == 4 && PlayerPrefs.GetInt ("ScoreColorsLevel4") < Clock.score) 
			{
				PlayerPrefs.SetInt ("ScoreColorsLevel4", (int)Mathf.Round (Clock.score));
			}

			if (PlayerPrefs.GetInt ("LevelIs") == 5 && PlayerPrefs.GetInt ("ScoreColorsLevel5") < Clock.score) 
			{
				PlayerPrefs.SetInt ("ScoreColorsLevel5", (int)Mathf.Round (Clock.score));
			}

			if (PlayerPrefs.GetInt ("LevelIs") == 6 && PlayerPrefs.GetInt ("ScoreColorsLevel6") < Clock.score) 
			{
				PlayerPrefs.SetInt ("ScoreColorsLevel6", (int)Mathf.Round (Clock.score));
			}

			if (PlayerPrefs.GetInt ("LevelIs") == 7 && PlayerPrefs.GetInt ("ScoreColorsLevel7") < Clock.score) 
			{
				PlayerPrefs.SetInt ("ScoreColorsLevel7", (int)Mathf.Round (Clock.score));
			}

			if (PlayerPrefs.GetInt ("LevelIs") == 8 && PlayerPrefs.GetInt ("ScoreColorsLevel8") < Clock.score) 
			{
				PlayerPrefs.SetInt ("ScoreColorsLevel8", (int)Mathf.Round (Clock.score));
			}

			if (PlayerPrefs.GetInt ("LevelIs") == 9 && PlayerPrefs.GetInt ("ScoreColorsLevel9") < Clock.score) 
			{
				PlayerPrefs.SetInt ("ScoreColorsLevel9", (int)Mathf.Round (Clock.score));
			}
		}
		if (CatagorSceneMananger.catagorSet == 4) 
		{
			if (PlayerPrefs.GetInt ("LevelIs") == 1 && PlayerPrefs.GetInt ("ScoreShapesLevel1") < Clock.score) 
			{
				PlayerPrefs.SetInt ("ScoreShapesLevel1", (int)Mathf.Round (Clock.score));
			}

			if (PlayerPrefs.GetInt ("LevelIs") == 2 && PlayerPrefs.GetInt ("ScoreShapesLevel2") < Clock.score) 
			{
				PlayerPrefs.SetInt ("ScoreShapesLevel2", (int)Mathf.Round (Clock.score));
			}

			if (PlayerPrefs.GetInt ("LevelIs") == 3 && PlayerPrefs.GetInt ("ScoreShapesLevel3") < Clock.score) 
			{
				PlayerPrefs.SetInt ("ScoreShapesLevel3", (int)Mathf.Round (Clock.score));
			}

			if (PlayerPrefs.GetInt ("LevelIs") == 4 && PlayerPrefs.GetInt ("ScoreShapesLevel4") < Clock.score) 
			{
				PlayerPrefs.SetInt ("ScoreShapesLevel4", (int)Mathf.Round (Clock.score));
			}

			if (PlayerPrefs.GetInt ("LevelIs") == 5 && PlayerPrefs.GetInt ("ScoreShapesLevel5") < Clock.score) 
			{
				PlayerPrefs.SetInt ("ScoreShapesLevel5", (int)Mathf.Round (Clock.score));
			}

			if (PlayerPrefs.GetInt ("LevelIs") == 6 && PlayerPrefs.GetInt ("ScoreShapesLevel6") < Clock.score) 
			{
				PlayerPrefs.SetInt ("ScoreShapesLevel6", (int)Mathf.Round (Clock.score));
			}

			if (PlayerPrefs.GetInt ("LevelIs") == 7 && PlayerPrefs.GetInt ("ScoreShapesLevel7") < Clock.score) 
			{
				PlayerPrefs.SetInt ("ScoreShapesLevel7", (int)Mathf.Round (Clock.score));
			}

			if (PlayerPrefs.GetInt ("LevelIs") == 8 && PlayerPrefs.GetInt ("ScoreShapesLevel8") < Clock.score) 
			{
				PlayerPrefs.SetInt ("ScoreShapesLevel8", (int)Mathf.Round (Clock.score));
			}

			if (PlayerPrefs.GetInt ("LevelIs") == 9 && PlayerPrefs.GetInt ("ScoreShapesLevel9") < Clock.score) 
			{
				PlayerPrefs.SetInt ("ScoreShapesLevel9", (int)Mathf.Round (Clock.score));
			}
		}
	}

	/// <summary>
	/// The two menu buttons load fixed scenes with no score check; OnDestroy still runs on the way
	/// out.
	/// </summary>
	public void levelSelectButton()
	{
		Application.LoadLevel ("levelSelectCatagories");
	}
	public void MainMenuButton()
	{
		Application.LoadLevel ("Welcome");
	}


	/// <summary>
	/// StartCoroutine runs this body up to its first yield at once, so the increment and the text
	/// update happen in the calling frame. The wait that follows holds back nothing else, so the
	/// counter rises by one per frame.
	/// </summary>
	IEnumerator runScoreUp()
	{
		scoreCounter++;
		Score.text = "Score: " + scoreCounter;
		yield return new WaitForSeconds (0.55f);
	}
	void Update()
	{
		// Counting continues while the counter is at or below the score and under 100, so it never
		// passes 100. With a score of 70 the last increment happens at 70, leaving the counter at
		// 71.
		if (scoreCounter <= Clock.score && scoreCounter < 100) 
		{
			StartCoroutine (runScoreUp ());
		}

		// Any counter value up to 30 switches the first star on, and that includes the first
		// frame, so star one appears as soon as counting starts. At exactly 10 the counter gets an
		// extra step, so the ding plays once and the next displayed number is 12.
		if (scoreCounter <= 30)
		{
			if (scoreCounter== 10)
			{
				scoreCounter++;
				MusicManager.instance.Ding ();
			}
			star1.SetActive (true);
		}
		// At 60 the second star joins the first, with a ding. The extra increment moves the
		// counter off 60 so the ding does not repeat in later frames, which also means 61 is never
		// displayed.
		if (scoreCounter == 60) 
		{
			scoreCounter++;
			MusicManager.instance.Ding ();
			star1.SetActive (true);
			star2.SetActive (true);
		}
		// At 85 all three stars show, with the same one-time ding and skipped number.
		if (scoreCounter == 85) 
		{      
			MusicManager.instance.Ding ();
			scoreCounter++;
         	star1.SetActive (true);
			star2.SetActive (true);
			star3.SetActive (true);
		}

		// On Android the back key returns to the category screen from here, which also runs
		// OnDestroy and its ad check.
		if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("Catagor");
		}
	}
}
