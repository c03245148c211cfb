/*
 * Checks AdsManager's requests through the lines the services print and the values saved in
 * PlayerPrefs. Each test saves 100 coins before building, so GameManager's Awake reads them. It
 * then drops what the build printed before making its requests. Page ads run as delayed
 * coroutines, so those tests run PlayerLoop frames of 0.02 s before reading the output.
 */
using UnityEngine;
using Xunit;

public class AdsManagerTests : SceneTest {
	const string RateLink = "OpenURL https://play.google.com/store/apps/details?id=com.example.game";
	AdsManager ads;

	public AdsManagerTests () {
		PlayerPrefs.SetInt ("totalCoins", 100);
		Scene.Build ();
		ads = AdsManager.Instance;
		Printed ();
	}

	[Fact]
	public void RateRewardIsPaidOnce () {
		// 100 saved plus a reward of 50 gives 150, both in memory and saved; the leaderboard total
		// gets only the 50, and the rated flag becomes 1.
		ads.RequestToRateMe (50);
		Assert.Equal (150, GameManager.Instance.totalCoins);
		Assert.Equal (150, PlayerPrefs.GetInt ("totalCoins"));
		Assert.Equal (50, PlayerPrefs.GetInt ("totalCoinsLDB"));
		Assert.Equal (1, PlayerPrefs.GetInt ("IsRateDone"));
		Assert.Equal (new [] { RateLink }, Printed ());

		// With the flag set, a second rating adds no coins and opens no link.
		ads.RequestToRateMe (50);
		Assert.Equal (150, GameManager.Instance.totalCoins);
		Assert.Equal (50, PlayerPrefs.GetInt ("totalCoinsLDB"));
		Assert.Empty (Printed ());
	}

	[Fact]
	public void RatingForNothingPaysNothingButIsDone () {
		// A reward of 0 adds nothing but still opens the link and sets the flag.
		ads.RequestToRateMe (0);
		Assert.Equal (100, GameManager.Instance.totalCoins);
		Assert.Equal (0, PlayerPrefs.GetInt ("totalCoinsLDB"));
		Assert.Equal (1, PlayerPrefs.GetInt ("IsRateDone"));
		Assert.Equal (new [] { RateLink }, Printed ());
	}

	[Fact]
	public void LinksOpen () {
		ads.RequestToRateMe ();
		ads.RequestToYouTube ();
		ads.RequestToDownload ();
		Assert.Equal (new [] { RateLink, "OpenURL https://www.youtube.com/channel/EXAMPLE_CHANNEL_ID", RateLink }, Printed ());
	}

	[Fact]
	public void SharesAndMoreGames () {
		ads.RequestToFBShare ("Top speed!");
		ads.RequestToShare ();
		ads.RequestToMoreGames ();
		Assert.Equal ("Top speed!", gameConfigs.descriptionFB);
		Assert.Equal (new [] { "String: Top speed!", "Share: shareOnly \"Top speed!\"", "Share: app", "Ads: more games" }, Printed ());
	}

	[Fact]
	public void InAppAsksForTheSkuAndIsNotPaid () {
		// Index 1 picks the second SKU that Scene.Build gave MTSInApps.
		ads.RequestToInApp (1);
		Assert.Equal (new [] { "Billing: com.example.alltrains not paid" }, Printed ());
	}

	[Fact]
	public void PlayGamesCallsAuthenticateOnce () {
		// Two authenticate requests print a single line.
		ads.RequestToAuthenticatePlayer ();
		ads.RequestToAuthenticatePlayer ();
		ads.RequestToSignInOut ();
		ads.RequestToShowLeaderBoard ();
		ads.RequestToShowAchievements ();
		// 1 picks the second achievement id, long_haul.
		ads.RequestToUnlockAchievement (1);
		Assert.Equal (new [] { "Play Games: authenticate", "Play Games: sign in or out", "Play Games: leaderboard",
			"Play Games: achievements", "Play Games: unlock long_haul" }, Printed ());
	}

	[Fact]
	public void PostedScoreIsTheStoredRunningTotal () {
		// The posted score is the saved total after the addition: 50 + 20 = 70.
		PlayerPrefs.SetInt ("totalCoinsLDB", 50);
		ads.RequestToPostScore (20);
		Assert.Equal (70, PlayerPrefs.GetInt ("totalCoinsLDB"));
		Assert.Equal (new [] { "Play Games: score 70" }, Printed ());
	}

	[Fact]
	public void GPlusButtonsShowAndHide () {
		ads.RequestToGPlusButton (GPLUS_STATE.SHOW);
		ads.RequestToGPlusButton (GPLUS_STATE.HIDE);
		Assert.Equal (new [] { "G+ buttons: shown", "G+ buttons: hidden" }, Printed ());
	}

	[Fact]
	public void PageAdWaitsForItsDelayOfGameTime () {
		// With a delay of one second, 45 frames reach only 0.9 s, too soon; ten more reach 1.1 s,
		// past the due time, so the ads run and the G+ buttons show.
		ads.RequestToShowAds (ADS_STATE.LEVEL_COMPLETE, 1);
		PlayerLoop.RunFrames (45);
		Assert.Empty (Printed ());
		PlayerLoop.RunFrames (10);
		Assert.Equal (new [] { "Ads: run actions of page LevelComplete x1", "G+ buttons: shown" }, Printed ());
	}

	[Theory]
	[InlineData (ADS_STATE.LEVEL_FAIL, "LevelFail", "shown")]
	[InlineData (ADS_STATE.MENU_PAGE, "Menu", "shown")]
	[InlineData (ADS_STATE.OTHER_PAGE, "Other", "hidden")]
	[InlineData (ADS_STATE.INGAME_PAGE, "InGame", "hidden")]
	public void EachPageRunsItsAdsAndSetsTheGPlusButtons (ADS_STATE state, string page, string buttons) {
		// With no delay, one frame is enough: the level-fail and menu pages show the G+ buttons,
		// and the other and in-game pages hide them.
		ads.RequestToShowAds (state, 0);
		PlayerLoop.RunFrames (1);
		Assert.Equal (new [] { "Ads: run actions of page " + page + " x1", "G+ buttons: " + buttons }, Printed ());
	}

	[Fact]
	public void NilPageDoesNothing () {
		ads.RequestToShowAds (ADS_STATE.NIL, 0);
		PlayerLoop.RunFrames (1);
		Assert.Empty (Printed ());
	}
}
