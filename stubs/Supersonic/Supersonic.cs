/*
 * Stand-in for the Supersonic ad SDK, not the SDK: no ad is shown and no server is reached. It
 * prints what the game asks of it. A rewarded video is available once initRewardedVideo has been
 * called, and showing it rewards the player at once, as the SDK does when the video was watched
 * to the end. The offerwall stands for the player finishing one offer worth offerCredits.
 */
using System;
using System.Collections.Generic;

public class Supersonic
{
	public static readonly Supersonic Agent = new Supersonic();
	private const int offerCredits = 100;
	private static bool rewardedVideoReady;

	public void start()
	{
		Console.WriteLine("Supersonic: start");
	}

	public void reportAppStarted()
	{
		Console.WriteLine("Supersonic: app started");
	}

	public void initInterstitial(string appKey, string userId)
	{
		Console.WriteLine("Supersonic: interstitial set up, app " + appKey + ", user " + userId);
	}

	public void initRewardedVideo(string appKey, string userId)
	{
		rewardedVideoReady = true;
		Console.WriteLine("Supersonic: rewarded video set up, app " + appKey + ", user " + userId);
	}

	public void initOfferwall(string appKey, string userId)
	{
		Console.WriteLine("Supersonic: offerwall set up, app " + appKey + ", user " + userId);
	}

	public void showInterstitial()
	{
		Console.WriteLine("Supersonic: an interstitial was shown");
	}

	public bool isRewardedVideoAvailable()
	{
		return rewardedVideoReady;
	}

	public void showRewardedVideo()
	{
		Console.WriteLine("Supersonic: a rewarded video played");
		SupersonicEvents.onRewardedVideoAdRewardedEvent?.Invoke(1);
	}

	/// <summary>All handlers get the same credit; each sets it to 0 once it has paid it.</summary>
	public void showOfferwall()
	{
		Console.WriteLine("Supersonic: the offerwall opened");
		SupersonicEvents.onOfferwallAdCreditedEvent?.Invoke(new Dictionary<string, object> { ["credits"] = offerCredits });
	}
}

public class SupersonicConfig
{
	public static readonly SupersonicConfig Instance = new SupersonicConfig();

	public void setClientSideCallbacks(bool value)
	{
		Console.WriteLine("Supersonic: client-side callbacks " + value);
	}
}

public static class SupersonicEvents
{
	public static Action<Dictionary<string, object>> onOfferwallAdCreditedEvent;
	public static Action<int> onRewardedVideoAdRewardedEvent;
}
