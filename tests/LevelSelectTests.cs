/*
 * Tests the category menu and the level select scene, scene 481, through their public button
 * methods, the PlayerPrefs keys they read and write, and the scenes they load. Categories and
 * Levels each build a scene and run one frame, so that its Awake and Start have run. Levels sets
 * the static category first, since the scene's setup reads it. Where one test visits a scene
 * twice, Application.LoadLevel in between unloads the first copy, so that only the new objects are
 * found.
 */
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>The category menu, Catagor, and the level select, 481.</summary>
public class LevelSelectTests : GameTest
{
	private static CatagorSceneMananger Categories()
	{
		CatagorSceneMananger menu = Scene.Add<CatagorSceneMananger>("CatagorSceneMananger");
		// GoToLevel fades through the object named Fader, so the menu needs it in the scene.
		Scene.Add<Fading>("Fader");
		Engine.Run(0.02f);
		return menu;
	}

	private static ColorsLevelsManager Levels(int category)
	{
		CatagorSceneMananger.catagorSet = category;
		ColorsLevelsManager levels = Scene.Add<ColorsLevelsManager>("ColorsLevelsManager");
		// Scene.Add leaves an Image's sprite null, so a sprite is given here; unlocked level
		// buttons are expected to take this very sprite.
		levels.colorButton.sprite = new Sprite();
		Engine.Run(0.02f);
		return levels;
	}

	[Fact]
	public void GoToLevelRemembersTheCategoryStartsTheFadeAndLoadsTheLevelSelect()
	{
		CatagorSceneMananger menu = Categories();
		Fading fader = GameObject.Find("Fader").GetComponent<Fading>();
		// Kept across the load, so that the fade can be watched.
		Object.DontDestroyOnLoad(fader);
		menu.GoToLevel(3);
		// The category is stored at once, before the fade ends and the scene loads.
		Assert.Equal(3, CatagorSceneMananger.catagorSet);
		Engine.Run(1);
		Assert.Equal(481, Application.loadedLevel);
		// After 1 s the 0.8 s fade has reached full black.
		Assert.Equal(1, fader.fadeImage.color.a);
	}

	[Fact]
	public void CategoryOneShowsTheShareWindowUntilSharedThenLoadsTheLevelSelect()
	{
		CatagorSceneMananger menu = Categories();
		menu.GoToLevel(1);
		// Category 1 asks for a share first and loads nothing.
		Assert.True(menu.shareWindow.activeSelf);
		menu.CloseShareWindow();
		Assert.False(menu.shareWindow.activeSelf);
		menu.GoToLevel(1);
		// Still 0 from the constructor's LoadLevel(0): closing the window does not unlock the
		// category.
		Assert.NotEqual(481, Application.loadedLevel);
		menu.ShareFB();
		Assert.Contains("Opening https://www.facebook.com/dialog/feed?app_id=YOUR_FACEBOOK_APP_ID&link=http%3A%2F%2Fplay.google.com", printed.ToString());
		Assert.Equal(1, PlayerPrefs.GetInt("isSharedFacebook"));
		// The window stays up for about a second after sharing, then hides.
		Engine.Run(0.9f);
		Assert.True(menu.shareWindow.activeSelf);
		Engine.Run(0.2f);
		Assert.False(menu.shareWindow.activeSelf);
		menu.GoToLevel(1);
		// 0.82 s covers the 0.8 s fade plus one frame.
		Engine.Run(0.82f);
		Assert.Equal(481, Application.loadedLevel);
	}

	[Fact]
	public void GoBackAndTheBackKeyLoadWelcome()
	{
		Categories().goBack();
		Engine.Run(0.82f);
		Assert.Equal("Welcome", Application.loadedLevelName);
		// Unloads the first menu and its Fader, and clears loadedLevelName, so the second check
		// proves that the key press loaded Welcome.
		Application.LoadLevel(0);
		Categories();
		Engine.PressKey(KeyCode.Escape);
		Engine.Run(0.02f);
		Assert.Equal("Welcome", Application.loadedLevelName);
	}

	[Fact]
	public void StartShowsTheBestScoresAndTheCategoryHeaderAndDropsLevel10InCategories3And4()
	{
		PlayerPrefs.SetInt("ScoreNumbersLevel1", 72);
		ColorsLevelsManager levels = Levels(2);
		Assert.Equal("Score: 72", levels.Score1.text);
		// A level with no saved best shows 0.
		Assert.Equal("Score: 0", levels.Score10.text);
		Assert.True(levels.HeaderWord2.activeSelf);
		Assert.False(levels.HeaderWord1.activeSelf || levels.HeaderWord3.activeSelf || levels.HeaderWord4.activeSelf);
		// Category 2 keeps level 10's button.
		Assert.NotNull(levels.level10.gameObject.GetComponent<UnityEngine.UI.Image>());

		// Unloads the first level select, so that the second one is built fresh.
		Application.LoadLevel(481);
		// Category 4 reads its own key prefix, ScoreShapes.
		PlayerPrefs.SetInt("ScoreShapesLevel9", 64);
		levels = Levels(4);
		Assert.Equal("Score: 64", levels.Score9.text);
		Assert.True(levels.HeaderWord4.activeSelf);
		// In category 4, level 10's Image and its score Text are destroyed, so GetComponent finds
		// neither.
		Assert.Null(levels.level10.gameObject.GetComponent<UnityEngine.UI.Image>());
		Assert.Null(levels.Score10.gameObject.GetComponent<UnityEngine.UI.Text>());
	}

	[Fact]
	public void UpdateLightsStarsFromEachBestAndUnlocksTheNextLevelsButton()
	{
		PlayerPrefs.SetInt("ScoreNumbersLevel1", 90);
		PlayerPrefs.SetInt("ScoreNumbersLevel2", 50);
		PlayerPrefs.SetInt("ScoreNumbersLevel3", 20);
		PlayerPrefs.SetInt("NumbersLevel5IsOpen", 1);
		PlayerPrefs.SetInt("Coins", 75);
		ColorsLevelsManager levels = Levels(2);
		// Stars come in threes per level: 90 lights all three of level 1, 50 two of level 2, 20
		// one of level 3, and level 10 with no best lights none.
		Assert.True(levels.star1.activeSelf && levels.star2.activeSelf && levels.star3.activeSelf);
		Assert.True(levels.star4.activeSelf && levels.star5.activeSelf && !levels.star6.activeSelf);
		Assert.True(levels.star7.activeSelf && !levels.star8.activeSelf);
		Assert.False(levels.star10.activeSelf);
		Sprite open = levels.colorButton.sprite;
		// Levels 2 to 4 are expected open with bests saved for the levels before them, and level 5
		// through its IsOpen key; level 6 keeps the null sprite that Scene.Add left.
		Assert.Equal(new[] { open, open, open, open, null }, new[] { levels.level2.sprite, levels.level3.sprite, levels.level4.sprite, levels.level5.sprite, levels.level6.sprite });
		Assert.Equal("75", levels.CoinsCount1.text);
		Assert.Equal("You only have 75 Coins", levels.onlyHaveCoins.text);
	}

	[Fact]
	public void StartLevelLoadsAnOpenLevelElseShowsTheScoreMorePanel()
	{
		Levels(2).StartLevel(1);
		// Level 1 opens with nothing saved and loads scene 1.
		Assert.Equal(1, Application.loadedLevel);

		PlayerPrefs.SetInt("ScoreNumbersLevel1", 66);
		Levels(2).StartLevel(2);
		// A best of 66 in level 1 opens level 2, scene 11.
		Assert.Equal(11, Application.loadedLevel);

		PlayerPrefs.SetInt("NumbersLevel3IsOpen", 1);
		Levels(2).StartLevel(3);
		// The IsOpen key alone opens level 3, scene 22.
		Assert.Equal(22, Application.loadedLevel);

		PlayerPrefs.SetInt("ScoreNumbersLevel3", 60);
		ColorsLevelsManager levels = Levels(2);
		levels.StartLevel(4);
		// Level 4 stays shut here: loadedLevel keeps the 22 from before, and the score-more panel
		// shows instead.
		Assert.Equal(22, Application.loadedLevel);
		Assert.True(levels.scoreMore.activeSelf);
	}

	[Fact]
	public void ScoreMoreBuysTheLevelForCoinsSharingUnlocksItAndTheOtherButtonsOpenTheOfferwallOrClose()
	{
		ColorsLevelsManager levels = Levels(2);
		// Level 2 is shut with nothing saved, so this opens the score-more panel.
		levels.StartLevel(2);
		// 220 coins are still short of the 250 that a level costs, so the free-coins panel stays.
		PlayerPrefs.SetInt("Coins", 220);
		levels.ScoreMore(1);
		Engine.Run(0.02f);
		Assert.True(levels.getFreeCoins.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("NumbersLevel2IsOpen"));
		// Button 4 closes both panels.
		levels.ScoreMore(4);
		Assert.False(levels.scoreMore.activeSelf || levels.getFreeCoins.activeSelf);

		levels.StartLevel(2);
		PlayerPrefs.SetInt("Coins", 300);
		levels.ScoreMore(1);
		// 300 − 250 leaves 50 and opens level 2, whose button takes the open sprite.
		Assert.Equal(50, PlayerPrefs.GetInt("Coins"));
		Assert.Equal(1, PlayerPrefs.GetInt("NumbersLevel2IsOpen"));
		Assert.False(levels.scoreMore.activeSelf);
		Assert.Same(levels.colorButton.sprite, levels.level2.sprite);

		levels.StartLevel(4);
		levels.ShareFB();
		Assert.Contains("Opening https://www.facebook.com/dialog/feed?", printed.ToString());
		// Sharing unlocks the level after about a second, not at once.
		Engine.Run(1.02f);
		Assert.Equal(1, PlayerPrefs.GetInt("NumbersLevel4IsOpen"));
		Assert.False(levels.scoreMore.activeSelf);

		levels.ScoreMore(2);
		Assert.Contains("Supersonic: the offerwall opened", printed.ToString());
		Assert.Equal(100, PlayerPrefs.GetInt("Coins"));
	}

	[Fact]
	public void TheBackKeyLoadsTheCategoryMenu()
	{
		Levels(1);
		// The back key leads to the category menu, loaded by name.
		Engine.PressKey(KeyCode.Escape);
		Engine.Run(0.02f);
		Assert.Equal("Catagor", Application.loadedLevelName);
	}
}
