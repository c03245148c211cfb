/*
 * Checks what OnExternalCallFromGame does for several button calls, read from printed lines and
 * the share text. It also checks that OnReturn answers only the latest call. Each test builds the
 * scene and drops what the build printed before calling.
 */
using UnityEngine;
using Xunit;

public class ExternalInterfaceHandlerTests : SceneTest {
	ExternalInterfaceHandler handler = ExternalInterfaceHandler.Instance;

	public ExternalInterfaceHandlerTests () {
		Scene.Build ();
		Printed ();
	}

	[Fact]
	public void ShareItSharesThankYouAndMoreGamesReachesTheAds () {
		handler.OnExternalCallFromGame (eBUTTON_CALL_STATE.ShareIt);
		handler.OnExternalCallFromGame (eBUTTON_CALL_STATE.MoreGames);
		Assert.Equal ("Thank You", gameConfigs.descriptionFB);
		Assert.Equal (new [] { "String: Thank You", "Share: shareOnly \"Thank You\"", "Ads: more games" }, Printed ());
	}

	[Fact]
	public void FullScreenAdsShowOnlyForGamePlay () {
		// LevelComplete prints nothing even after a frame; GamePlay runs the in-game page ads one
		// frame later and hides the G+ buttons.
		handler.OnExternalCallFromGame (eBUTTON_CALL_STATE.ShowFullScreenAds, mAdsState: eADS_STATE.LevelComplete);
		PlayerLoop.RunFrames (1);
		Assert.Empty (Printed ());
		handler.OnExternalCallFromGame (eBUTTON_CALL_STATE.ShowFullScreenAds, mAdsState: eADS_STATE.GamePlay);
		PlayerLoop.RunFrames (1);
		Assert.Equal (new [] { "Ads: run actions of page InGame x1", "G+ buttons: hidden" }, Printed ());
	}

	[Fact]
	public void SubmitScoreLogsWhetherItsTextParses () {
		// Only whether the text parses is logged: "120" gives True and "fast" gives False.
		handler.OnExternalCallFromGame (eBUTTON_CALL_STATE.SubmitScore, "120");
		handler.OnExternalCallFromGame (eBUTTON_CALL_STATE.SubmitScore, "fast");
		Assert.Equal (new [] { "Score To Submit  : True", "Score To Submit  : False" }, Printed ());
	}

	[Fact]
	public void SubmitAchievementLogsTheMappedIdOnly () {
		handler.OnExternalCallFromGame (eBUTTON_CALL_STATE.SubmitAchievement, _achievementId: eACHIEVEMENTS_STATE.None);
		Assert.Empty (Printed ());
		handler.OnExternalCallFromGame (eBUTTON_CALL_STATE.SubmitAchievement, _achievementId: eACHIEVEMENTS_STATE.Achievement30);
		Assert.Equal (new [] { "Submit achievemetn call com.integer.noads", "Submit achievemetn call " }, Printed ());
	}

	[Fact]
	public void OnReturnReportsTheLatestCallToItsCallbackOnly () {
		int calls = 0;
		// The first callback would add 1 and the second 10; a total of 10 shows OnReturn called
		// only the second, with its own state and text.
		handler.OnExternalCallFromGame (eBUTTON_CALL_STATE.SignIn, "first", (state, status) => calls++);
		handler.OnExternalCallFromGame (eBUTTON_CALL_STATE.PromoCode, "CODE42", (state, status) => {
			Assert.Equal (eBUTTON_CALL_STATE.PromoCode, state);
			Assert.Equal ("CODE42", status);
			calls += 10;
		});
		handler.OnReturn ();
		Assert.Equal (10, calls);

		// After a None call with no callback, OnReturn no longer calls the earlier callback, so
		// the count stays 10.
		handler.OnExternalCallFromGame (eBUTTON_CALL_STATE.None);
		handler.OnReturn ();
		Assert.Equal (10, calls);
	}
}
