/*
 * Drives the Splash script and the StartGame main menu, moving time forward with Engine.Run and
 * then checking PlayerPrefs, the loaded level, which objects are active and what was printed. Menu
 * tests start from Welcome, which lets one short step run so the menu's start-up code has finished
 * before a button method is called. AssertOpened builds one regular expression from the expected
 * addresses and matches it against all printed output, so it checks their order as well as their
 * text.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>The Splash scene and the main menu, Welcome.</summary>
public class MenuTests : GameTest
{
	/// <summary>
	/// The extra names are the objects the menu's fields use, and the 0.02 second step runs the
	/// menu's start-up code before the caller touches it.
	/// </summary>
	private static StartGame Welcome()
	{
		StartGame menu = Scene.Add<StartGame>("StartGame", "options", "muteButtonOff", "disableAdsButton");
		Engine.Run(0.02f);
		return menu;
	}

	/// <summary>
	/// These addresses were opened one after another, each in full on a line of its own; GAME and
	/// MAKER stand for the game's and its maker's names, one word each and the same wherever they stand.
	/// </summary>
	private void AssertOpened(params string[] addresses)
	{
		// Escaping makes characters such as '.', '?' and '+' match literally. With Multiline, ^
		// and $ match at line breaks, so the block may sit anywhere in the output but the
		// addresses must fill consecutive whole lines. For "a.b" and "c" the pattern is ^Opening
		// a\.b, a newline, then Opening c$.
		string pattern = "^Opening " + string.Join("\nOpening ", addresses.Select(Regex.Escape)) + "$";
		foreach (string name in new[] { "GAME", "MAKER" })
		{
			// Each call needs both GAME and MAKER in its addresses, since IndexOf gives -1 for a
			// missing word and Substring then throws.
			int first = pattern.IndexOf(name);
			// The first occurrence becomes a named group matching one word and each later one a
			// backreference to it, so every GAME must be the same word, and likewise every MAKER.
			pattern = pattern.Substring(0, first) + "(?<" + name + @">\w+)" + pattern.Substring(first + name.Length).Replace(name, @"\k<" + name + ">");
		}
		Assert.Matches(new Regex(pattern, RegexOptions.Multiline), printed.ToString());
	}

	[Fact]
	public void SplashPlaysMenuMusicSetsUpAdsGrantsCoinsOnFirstRunAndLoadsWelcome()
	{
		MusicManager music = Scene.Add<MusicManager>("MusicManager");
		Scene.Add<Splash>("Splash");
		Engine.Run(0.02f);
		Assert.True(music.menuMusic.isPlaying);
		Assert.True(Supersonic.Agent.isRewardedVideoAvailable());
		Assert.Contains("Supersonic: offerwall set up", printed.ToString());
		// A first run grants 100 coins; the second splash below, started with 30 coins, must not
		// grant them again.
		Assert.Equal(100, PlayerPrefs.GetInt("Coins"));
		// Welcome loads between 1.32 and 1.42 seconds after the splash starts.
		Engine.Run(1.3f);
		Assert.Null(Application.loadedLevelName);
		Engine.Run(0.1f);
		Assert.Equal("Welcome", Application.loadedLevelName);

		PlayerPrefs.SetInt("Coins", 30);
		Scene.Add<Splash>("Splash");
		Engine.Run(0.02f);
		Assert.Equal(30, PlayerPrefs.GetInt("Coins"));
	}

	[Fact]
	public void PlayLoadsTheCategoryMenu()
	{
		Welcome().Play();
		Assert.Equal("Catagor", Application.loadedLevelName);
	}

	[Fact]
	public void OptionsOpensAndGrowsThePanelAndCloseOptionsShrinksIt()
	{
		StartGame menu = Welcome();
		menu.Options();
		Assert.True(menu.optionsPanel.activeSelf);
		Engine.Run(0.5f);
		Assert.True(menu.options.transform.localScale.x > 1 && menu.options.transform.localScale.y > 1);
		menu.CloseOptions();
		Assert.False(menu.optionsPanel.activeSelf);
		Engine.Run(0.5f);
		// Half a second after closing, the options object has shrunk past zero on both axes, not
		// only down to zero.
		Assert.True(menu.options.transform.localScale.x < 0 && menu.options.transform.localScale.y < 0);
	}

	[Fact]
	public void MuteOnTurnsTheSoundOffAndOn()
	{
		StartGame menu = Welcome();
		menu.muteOn(1);
		Assert.True(AudioListener.pause);
		Assert.Equal(0, AudioListener.volume);
		Assert.False(menu.muteButtonOff.activeSelf);
		menu.muteOn(0);
		Assert.False(AudioListener.pause);
		Assert.Equal(1, AudioListener.volume);
		Assert.True(menu.muteButtonOff.activeSelf);
	}

	[Fact]
	public void ShareFBOpensTheEscapedFeedDialogAndGives250CoinsASecondLater()
	{
		Welcome().ShareFB();
		AssertOpened("https://www.facebook.com/dialog/feed?app_id=YOUR_FACEBOOK_APP_ID&link=http%3A%2F%2Fplay.google.com%2Fstore%2Fapps%2Fdetails%3Fid%3Dcom.MAKER.GAME&name=I%27m+playing+GAME!+Can+you+bit+my+score%3F&caption=GAME+download+from+GooglePlay+&description=GAME+is+a+fun+high+paced+quiz+game%2C+meant+to+challenge+even+the+brightest+of+minds!&picture=http%3A%2F%2Fimages.example%2FLogo.png&redirect_uri=http%3A%2F%2Fwww.facebook.com");
		// The reward is delayed: 0.92 seconds after the menu started the coins are still 0, and by
		// 1.12 seconds they are 250.
		Engine.Run(0.9f);
		Assert.Equal(0, PlayerPrefs.GetInt("Coins"));
		Engine.Run(0.2f);
		Assert.Equal(250, PlayerPrefs.GetInt("Coins"));
	}

	[Fact]
	public void TwitterFacebookPageAndRateOpenTheirAddresses()
	{
		StartGame menu = Welcome();
		menu.Twitter();
		menu.OpenFBPage();
		menu.Rate();
		AssertOpened("http://twitter.com/intent/tweet?text=I%27m+playin%27+%40GAME+by+%40MAKER+!+Get+it+on+%40GooglePlay&lang=en",
			"fb://page/YOUR_FACEBOOK_PAGE_ID",
			"market://details?id=com.MAKER.GAME");
	}

	[Fact]
	public void GetCoinsCredits50FirstThenTheOffersWorthOnceWithWelcomeLoadedTwice()
	{
		// Two menus have started by the time GetCoins is called. From 10 coins the first GetCoins
		// adds 50 and the second adds 100 a single time, even though the menu started twice.
		Welcome();
		Application.LoadLevel("Welcome");
		StartGame menu = Welcome();
		PlayerPrefs.SetInt("Coins", 10);
		menu.GetCoins();
		Assert.Equal(60, PlayerPrefs.GetInt("Coins"));
		menu.GetCoins();
		Assert.Equal(160, PlayerPrefs.GetInt("Coins"));
	}

	[Fact]
	public void ResetWipesScoresAndUnlocksButKeepsCoinsAdsAndFirstRuns()
	{
		StartGame menu = Welcome();
		// These keys are set to 1 and must survive the reset, while the level score and unlock set
		// below must not.
		string[] kept = { "Coins", "Noads", "FirstRun", "FirstRunOfferWall" };
		foreach (string key in kept)
			PlayerPrefs.SetInt(key, 1);
		PlayerPrefs.SetInt("ScoreNumbersLevel1", 80);
		PlayerPrefs.SetInt("NumbersLevel2IsOpen", 1);
		menu.resetDataWindow();
		Assert.True(menu.areUSureDelete.activeSelf);
		menu.resetOrNo(0);
		Assert.False(menu.areUSureDelete.activeSelf);
		Assert.Equal(80, PlayerPrefs.GetInt("ScoreNumbersLevel1"));

		menu.resetDataWindow();
		menu.resetOrNo(1);
		Assert.False(menu.areUSureDelete.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("ScoreNumbersLevel1"));
		Assert.Equal(0, PlayerPrefs.GetInt("NumbersLevel2IsOpen"));
		foreach (string key in kept)
			Assert.Equal(1, PlayerPrefs.GetInt(key));
	}

	[Fact]
	public void NoAdsTakes500CoinsAndHidesItsButtonOrShowsFreeCoinsWhenShort()
	{
		StartGame menu = Welcome();
		// The argument picks the action: 2 opens the disableAds window, 1 buys, 3 closes both
		// windows and 0 opens the offerwall.
		menu.NoAds(2);
		Assert.True(menu.disableAds.activeSelf);
		PlayerPrefs.SetInt("Coins", 499);
		// 499 is one coin short of the 500 price, so free coins are offered and Noads stays 0.
		menu.NoAds(1);
		Assert.True(menu.getFreeCoins.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("Noads"));
		menu.NoAds(3);
		Assert.False(menu.getFreeCoins.activeSelf || menu.disableAds.activeSelf);

		menu.NoAds(2);
		PlayerPrefs.SetInt("Coins", 600);
		// 600 less 500 leaves 100. The window closes at once, but disableAdsButton is hidden only
		// after the next step.
		menu.NoAds(1);
		Assert.Equal(100, PlayerPrefs.GetInt("Coins"));
		Assert.Equal(1, PlayerPrefs.GetInt("Noads"));
		Assert.False(menu.disableAds.activeSelf);
		Engine.Run(0.02f);
		Assert.False(menu.disableAdsButton.activeSelf);

		// Starting from 100, opening the offerwall adds 50 coins.
		menu.NoAds(0);
		Assert.Contains("Supersonic: the offerwall opened", printed.ToString());
		Assert.Equal(150, PlayerPrefs.GetInt("Coins"));
	}

	[Fact]
	public void UpdateShowsTheCoinsAndTheBackAndMenuKeysQuit()
	{
		StartGame menu = Welcome();
		PlayerPrefs.SetInt("Coins", 42);
		Engine.Run(0.02f);
		Assert.Equal("42", menu.coins.text);
		Assert.Equal("You only have 42 Coins", menu.onlyHaveCoins.text);
		Assert.DoesNotContain("The game quits", printed.ToString());
		Engine.PressKey(KeyCode.Escape);
		Engine.Run(0.02f);
		Assert.Contains("The game quits", printed.ToString());
		// The output is cleared so the next check shows that the Menu key quits by itself, not
		// through the line Escape printed earlier.
		printed.GetStringBuilder().Clear();
		Engine.PressKey(KeyCode.Menu);
		Engine.Run(0.02f);
		Assert.Contains("The game quits", printed.ToString());
	}
}
