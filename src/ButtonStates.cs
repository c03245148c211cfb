/// <summary>
/// Enumerations passed to the game's service calls: showing or hiding the G+ buttons, the button
/// calls, the achievements and the moments an ad may show.
/// </summary>
public enum GPLUS_STATE { SHOW, HIDE };

/// <summary>
/// The buttons that call ExternalInterfaceHandler.OnExternalCallFromGame.
/// </summary>
public enum eBUTTON_CALL_STATE {
	None, SignIn, SignOut, Rateit, ShowAchievement, ShowLeaderboard, ShareIt, MoreGames, ShowPopUpAds, PromoCode,
	ShowFullScreenAds, SubmitScore, SubmitAchievement,
	RemoveAds, UnlockAllLevels, UnlockAllVehicles, UnlockAllLevelsAndVehicles,
	MiniPack, MegaPack, SuperPack, BoosterPack, ProPack, UltraPack
};

public enum eACHIEVEMENTS_STATE {
	None,
	Achievement1, Achievement2, Achievement3, Achievement4, Achievement5, Achievement6, Achievement7, Achievement8,
	Achievement9, Achievement10, Achievement11, Achievement12, Achievement13, Achievement14, Achievement15,
	Achievement16, Achievement17, Achievement18, Achievement19, Achievement20, Achievement21, Achievement22,
	Achievement23, Achievement24, Achievement25, Achievement26, Achievement27, Achievement28, Achievement29,
	Achievement30
};

/// <summary>
/// The tests show only GamePlay making ShowFullScreenAds run the in-game page ads; LevelComplete
/// runs none.
/// </summary>
public enum eADS_STATE { None, GamePlay, LevelComplete, Menu, LevelFailed };
