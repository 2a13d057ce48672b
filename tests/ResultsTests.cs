/*
 * Exercises the game-over buttons of RestartButton and the results screen of TranSceneManager.
 * GameOver builds a question scene and a RestartButton that shares its Clock's panel. Results sets
 * the static score, the category and the stored level and starts the in-game music before adding
 * the results screen. Its start-up therefore reads those values, and the tests can see it stop the
 * music. The tests then check loaded levels, coins, the clock text, stars, saved best scores and
 * printed ad messages.
 */
using UnityEngine;
using Xunit;

/// <summary>The game-over screen (RestartButton) and the results (TranSceneManager).</summary>
public class ResultsTests : GameTest
{
	/// <summary>
	/// The Clock is returned through the out parameter so tests can read its text and reuse its
	/// panel.
	/// </summary>
	private static RestartButton GameOver(out Clock clock)
	{
		clock = QuestionScene(0);
		RestartButton restart = Scene.Add<RestartButton>("RestartButton");
		restart.gameOver = clock.panel;
		Engine.Run(0.02f);
		return restart;
	}

	private static TranSceneManager Results(float score, int category, int level)
	{
		// The score is a fraction: 1 is shown as 100, and 0.49 falls under the 50 needed for the
		// next level.
		Clock.score = score;
		CatagorSceneMananger.catagorSet = category;
		PlayerPrefs.SetInt("LevelIs", level);
		Scene.Add<MusicManager>("MusicManager").inGameMusic.Play();
		TranSceneManager results = Scene.Add<TranSceneManager>("TranSceneManager", "buttons");
		Engine.Run(0.02f);
		return results;
	}

	[Fact]
	public void RestartLoadsTheStoredLevelsFirstSceneLevelSelectLoads481AndMainMenuLoadsWelcome()
	{
		CatagorSceneMananger.catagorSet = 2;
		PlayerPrefs.SetInt("LevelIs", 3);
		RestartButton restart = GameOver(out Clock clock);
		MusicManager.instance.inGameMusic.Play();
		restart.restartButton();
		// Category 2 at level 3 loads build index 22, and restarting stops the in-game music.
		Assert.Equal(22, Application.loadedLevel);
		Assert.False(MusicManager.instance.inGameMusic.isPlaying);

		CatagorSceneMananger.catagorSet = 4;
		PlayerPrefs.SetInt("LevelIs", 9);
		GameOver(out clock).restartButton();
		Assert.Equal(349, Application.loadedLevel);

		restart = GameOver(out clock);
		MusicManager.instance.inGameMusic.Play();
		restart.levelSelectButton();
		Assert.Equal(481, Application.loadedLevel);
		Assert.False(MusicManager.instance.inGameMusic.isPlaying);

		GameOver(out clock).MainMenuButton();
		Assert.Equal("Welcome", Application.loadedLevelName);
		Assert.True(MusicManager.instance.menuMusic.isPlaying);
	}

	[Fact]
	public void KeepPlayingFor20CoinsRestartsTheTimerOrShowsFreeCoinsWhenShort()
	{
		RestartButton restart = GameOver(out Clock clock);
		// After 11.52 seconds the game-over panel is showing.
		Engine.Run(11.5f);
		Assert.True(restart.gameOver.activeSelf);
		restart.KeepPlaying(0);
		Assert.True(restart.KeepGoingScreen.activeSelf);
		PlayerPrefs.SetInt("Coins", 19);
		// Option 3 pays 20 coins; 19 is one short, so the free-coins window opens and the game
		// stays over.
		restart.KeepPlaying(3);
		Assert.True(restart.getFreeCoins.activeSelf && restart.gameOver.activeSelf);
		restart.CloseWindow();
		Assert.False(restart.KeepGoingScreen.activeSelf || restart.getFreeCoins.activeSelf);

		PlayerPrefs.SetInt("Coins", 30);
		restart.KeepPlaying(3);
		// 30 less 20 leaves 10. The clock restarts at 10 and reads 9 a little over a second later.
		Assert.Equal(10, PlayerPrefs.GetInt("Coins"));
		Assert.False(restart.gameOver.activeSelf || restart.KeepGoingScreen.activeSelf);
		Assert.True(MusicManager.instance.inGameMusic.isPlaying);
		Assert.Equal("10", clock.clock.text);
		Engine.Run(1.02f);
		Assert.Equal("9", clock.clock.text);

		restart.KeepPlaying(4);
		Assert.Contains("Supersonic: the offerwall opened", printed.ToString());
	}

	[Fact]
	public void KeepPlayingWithAVideoGoesOnTheNextFrameOrShowsNoVideosFor2AndAHalfSeconds()
	{
		RestartButton restart = GameOver(out Clock clock);
		restart.KeepPlaying(2);
		Assert.True(restart.NoAvailableVideos.activeSelf);
		// The notice stays up for about 2.5 seconds: it is still showing at 2.4 and gone by 2.6.
		Engine.Run(2.4f);
		Assert.True(restart.NoAvailableVideos.activeSelf);
		Engine.Run(0.2f);
		Assert.False(restart.NoAvailableVideos.activeSelf);

		// From here on a rewarded video is available, and the panel is shown again for the second
		// try.
		Supersonic.Agent.initRewardedVideo("key", "user");
		clock.panel.SetActive(true);
		restart.KeepPlaying(2);
		Assert.Contains("Supersonic: a rewarded video played", printed.ToString());
		Engine.Run(0.02f);
		Assert.False(restart.gameOver.activeSelf);
		Assert.True(MusicManager.instance.inGameMusic.isPlaying);
		Engine.Run(1);
		// On the coin path, 1.02 seconds bring the clock to 9; here it still shows 10 after the
		// step and one more second.
		Assert.Equal("10", clock.clock.text);
	}

	[Fact]
	public void ResultsCountTheScoreUpWithStarsAndDingsAndSaveANewBest()
	{
		PlayerPrefs.SetInt("ScoreNumbersLevel4", 80);
		TranSceneManager results = Results(1, 2, 4);
		Assert.False(MusicManager.instance.inGameMusic.isPlaying);
		// The best score is saved at start, with 100 replacing 80, while the text counts up from
		// Score: 1 with one star lit. Three seconds later it reads 100, all stars are lit and the
		// ding plays.
		Assert.Equal(100, PlayerPrefs.GetInt("ScoreNumbersLevel4"));
		Assert.Equal("Score: 1", results.Score.text);
		Assert.True(results.star1.activeSelf && !results.star2.activeSelf);
		Engine.Run(3);
		Assert.Equal("Score: 100", results.Score.text);
		Assert.True(results.star2.activeSelf && results.star3.activeSelf);
		Assert.True(MusicManager.instance.ding.isPlaying);
	}

	[Fact]
	public void ResultsKeepAHigherBestAndLightStarsByTheScore()
	{
		PlayerPrefs.SetInt("ScoreColorsLevel2", 90);
		TranSceneManager results = Results(0.7f, 3, 2);
		Engine.Run(3);
		// A score of 70 keeps the higher best of 90 and lights the second star but not the third;
		// a score of 20 lights only the first.
		Assert.Equal(90, PlayerPrefs.GetInt("ScoreColorsLevel2"));
		Assert.True(results.star2.activeSelf && !results.star3.activeSelf);

		results = Results(0.2f, 3, 2);
		Engine.Run(3);
		Assert.True(results.star1.activeSelf && !results.star2.activeSelf);
	}

	[Fact]
	public void ResultsButtonsLoadTheirScenesWithAnInterstitialUnlessNoads()
	{
		Results(0.5f, 2, 4).NextLevel();
		Assert.Equal("NumbersLevel5", Application.loadedLevelName);
		// Without Noads, NextLevel shows an interstitial before loading.
		Assert.Contains("Supersonic: an interstitial was shown", printed.ToString());
		Results(0.2f, 2, 4).Restart();
		Assert.Equal("NumbersLevel4", Application.loadedLevelName);
		Results(0.2f, 2, 4).levelSelectButton();
		Assert.Equal("levelSelectCatagories", Application.loadedLevelName);

		PlayerPrefs.SetInt("Noads", 1);
		// Cleared so that interstitial lines from the earlier results cannot fail the check below.
		printed.GetStringBuilder().Clear();
		Results(0.2f, 2, 4).MainMenuButton();
		Assert.Equal("Welcome", Application.loadedLevelName);
		Assert.DoesNotContain("interstitial", printed.ToString());

		Results(0.2f, 2, 4);
		Engine.PressKey(KeyCode.Escape);
		Engine.Run(0.02f);
		Assert.Equal("Catagor", Application.loadedLevelName);
	}

	[Fact]
	public void NextLevelUnder50ShowsTheNoticeFor2SecondsAndStays()
	{
		TranSceneManager results = Results(0.49f, 2, 4);
		results.NextLevel();
		// 0.49 is under 50, so the notice shows and no level loads; the notice hides between 1.92
		// and 2.12 seconds.
		Assert.True(results.lessThan50.activeSelf);
		Assert.Null(Application.loadedLevelName);
		Engine.Run(1.9f);
		Assert.True(results.lessThan50.activeSelf);
		Engine.Run(0.2f);
		Assert.False(results.lessThan50.activeSelf);
	}

	[Fact]
	public void TheLastLevelOfACategoryShowsTheCompletePanelInPlaceOfTheButtons()
	{
		// Level 10 ends categories 1 and 2 and level 9 ends category 3, while level 4 of category
		// 4 is not a last level.
		foreach ((int category, int level, bool last) in new[] { (2, 10, true), (3, 9, true), (1, 10, true), (4, 4, false) })
		{
			Application.LoadLevel(0);
			TranSceneManager results = Results(0.6f, category, level);
			// The complete panel and the buttons are always in opposite states.
			Assert.Equal(last, results.doneCata.activeSelf);
			Assert.Equal(!last, results.buttons.activeSelf);
		}
	}
}
