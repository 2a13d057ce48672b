using UnityEngine;
using Xunit;

/// <summary>The clock, the countdown, the buzzer, the music and the fade.</summary>
public class ClockTests : GameTest
{
	[Fact]
	public void ClockCountsDownWithBeepsThenTimesTenSecondsAndShowsThePanelAtZero()
	{
		// The value 1 marks the level's first scene, which opens with the three-beat countdown.
		Clock clock = QuestionScene(1);
		// Set after the scene is built but before its first frame runs, and the scene is expected
		// to show it once that frame has run.
		PlayerPrefs.SetInt("Coins", 5);
		Engine.Run(0.02f);
		MusicManager music = MusicManager.instance;
		Assert.Equal("3", clock.Count.text);
		Assert.True(clock.countDown.activeSelf && clock.GetComponent<AudioSource>().isPlaying);
		Assert.Equal("5", clock.coinsCount.text);
		Engine.Run(0.75f);
		Assert.Equal("2", clock.Count.text);
		Engine.Run(0.75f);
		Assert.Equal("1", clock.Count.text);
		Assert.False(music.inGameMusic.isPlaying);
		Engine.Run(0.75f);
		Assert.True(music.inGameMusic.isPlaying);
		Assert.False(clock.countDown.activeSelf);
		Assert.Equal("10", clock.clock.text);
		Engine.Run(10.5f);
		Assert.Equal("0", clock.clock.text);
		// At zero the panel is not up yet; it appears within the next 0.6 s, and the in-game music
		// stops with it.
		Assert.False(clock.panel.activeSelf);
		Engine.Run(0.6f);
		Assert.True(clock.panel.activeSelf);
		Assert.False(music.inGameMusic.isPlaying);
	}

	[Fact]
	public void AQuestionsShareIsWholeAt8SecondsLeftAndAboveThenFallsTo0()
	{
		// A static that GameTest's constructor has reset; with two games, a question's full share
		// is expected to be 0.5.
		Clock.numberOfGamesKeeper = 2;
		// 0 means not the first scene, so there is no countdown and the clock already shows 10
		// after one frame.
		Clock clock = QuestionScene(0);
		Engine.Run(0.02f);
		Assert.Equal(("10", 0.5f), (clock.clock.text, clock.calculateScore));
		Engine.Run(2.5f);
		Assert.Equal(("8", 0.5f), (clock.clock.text, clock.calculateScore));
		Engine.Run(1);
		// Below 8 seconds the expected shares fit 0.5 × seconds / 8: 7 gives 0.4375 and 4 gives
		// 0.25.
		Assert.Equal(("7", 0.4375f), (clock.clock.text, clock.calculateScore));
		Engine.Run(3);
		Assert.Equal(("4", 0.25f), (clock.clock.text, clock.calculateScore));
		Engine.Run(4);
		Assert.Equal(("0", 0f), (clock.clock.text, clock.calculateScore));
	}

	[Fact]
	public void TheFeedbackWordFollowsTheSecondsLeft()
	{
		Clock clock = QuestionScene(0);
		Engine.Run(0.02f);
		// Each band lists words that may be picked, so the test checks membership rather than one
		// fixed word.
		string[][] bands = { new[] { "Amazing!", "Awesome!", "Excellent!" }, new[] { "Nice!", "Pretty Good!", "Cool!" }, new[] { "Meh..", "Lame", "Slow much?" }, new[] { "Seriously?", "Yeah..no..", "Ultra Lame" } };
		float[][] secondsLeft = { new[] { 10f, 8f }, new[] { 7.9f, 6f }, new[] { 5.9f, 3f }, new[] { 2f, 0f } };
		for (int band = 0; band < bands.Length; band++)
		{
			foreach (float seconds in secondsLeft[band])
			{
				clock.GiveFeedBack(seconds);
				Assert.Contains(clock.feedBackAnswer.text, bands[band]);
			}
		}
		// 2.5 lies between the bounds 3 and 2 of the last two bands and is expected in the lowest
		// one.
		clock.GiveFeedBack(2.5f);
		Assert.Contains(clock.feedBackAnswer.text, bands[3]);
	}

	[Fact]
	public void TheFirstSceneResetsTheScoreAndEachSceneBanksItsShareWhenItUnloads()
	{
		// A leftover score that the level's first scene must clear.
		Clock.score = 5;
		Clock clock = QuestionScene(1);
		clock.numberOfGamesInLevel = 2;
		Engine.Run(2.5f);
		// Unloading calls the Clock's OnDestroy, which is expected to bank a whole half, since the
		// clock has barely started after the countdown.
		Application.LoadLevel(7);
		Assert.Equal(0.5f, Clock.score, 0.001f);
		// Added without setting firstInLevelCheck; the expected total of 0.75 shows that the score
		// is not reset this time.
		Scene.Add<Clock>("Clock");
		Engine.Run(6.5f);
		Application.LoadLevel("Transaction");
		// The second scene is left with about 3.5 s on its clock and adds 0.25.
		Assert.Equal(0.75f, Clock.score, 0.001f);
	}

	[Fact]
	public void TheBackKeyShowsTheClocksPanel()
	{
		Clock clock = QuestionScene(0);
		Engine.Run(0.02f);
		// The key counts for the next frame only.
		Engine.PressKey(KeyCode.Escape);
		Engine.Run(0.02f);
		Assert.True(clock.panel.activeSelf);
	}

	[Fact]
	public void CountDownBeepsThreeTwoOneThenStartsTheInGameMusicAndHides()
	{
		MusicManager music = Scene.Add<MusicManager>("MusicManager");
		music.menuMusic.Play();
		// countDown is named in shown, so that panel starts visible and the test can see it hide.
		CountDown countDown = Scene.Add<CountDown>("CountDown", "countDown");
		countDown.gameObject.AddComponent<AudioSource>();
		Engine.Run(0.02f);
		Assert.False(music.menuMusic.isPlaying);
		Assert.Equal("3", countDown.Count.text);
		Assert.True(countDown.bip.isPlaying);
		Engine.Run(0.8f);
		Assert.Equal("2", countDown.Count.text);
		Engine.Run(0.8f);
		Assert.Equal("1", countDown.Count.text);
		Assert.True(countDown.countDown.activeSelf && !music.inGameMusic.isPlaying);
		Engine.Run(0.8f);
		Assert.True(music.inGameMusic.isPlaying);
		Assert.False(countDown.countDown.activeSelf);
	}

	[Fact]
	public void BuzzerStopsTheInGameMusic()
	{
		MusicManager music = Scene.Add<MusicManager>("MusicManager");
		music.inGameMusic.Play();
		Scene.Add<Buzzer>("Buzzer");
		Engine.Run(0.02f);
		Assert.False(music.inGameMusic.isPlaying);
	}

	[Fact]
	public void MusicManagerPlaysAndStopsTheMusicAndTheDingAndIsKeptAcrossScenes()
	{
		MusicManager music = Scene.Add<MusicManager>("MusicManager");
		Engine.Run(0.02f);
		// Loading unloads the scene; the object marked by DontDestroyOnLoad in Awake survives, so
		// the same instance is still found.
		Application.LoadLevel("Welcome");
		Assert.Same(music, Object.FindObjectOfType<MusicManager>());
		Assert.Same(music, MusicManager.instance);
		MusicManager.instance.PlayMenuMusic();
		Assert.True(music.menuMusic.isPlaying);
		MusicManager.instance.StopMenuMusic();
		Assert.False(music.menuMusic.isPlaying);
		MusicManager.instance.PlayInGameMusic();
		Assert.True(music.inGameMusic.isPlaying);
		MusicManager.instance.StopInGameMusic();
		Assert.False(music.inGameMusic.isPlaying);
		MusicManager.instance.Ding();
		Assert.True(music.ding.isPlaying);
	}

	[Fact]
	public void BeginFadeFadesTheScreenAndSaysHowLongItTakes()
	{
		Fading fader = Scene.Add<Fading>("Fader");
		Assert.Equal(fader.fadeTime, fader.BeginFade(1));
		// With fadeTime 0.8 this is 20 frames of 0.02 s, each adding 0.02 / 0.8 to alpha, so about
		// 0.5; the tolerance allows for rounding the frame count.
		Engine.Run(fader.fadeTime / 2);
		Assert.Equal(0.5f, fader.fadeImage.color.a, 0.05f);
		Engine.Run(fader.fadeTime);
		// Mathf.Clamp01 holds alpha at 1, however long the fade keeps running.
		Assert.Equal(1, fader.fadeImage.color.a);
		fader.BeginFade(-1);
		// 1.5 × fadeTime gives more than enough frames; alpha stops at 0.
		Engine.Run(fader.fadeTime * 1.5f);
		Assert.Equal(0, fader.fadeImage.color.a);
	}
}
