// Plain stand-ins of the ad, share, billing and Play Games sign-in services, which are not rebuilt
// here: each sets its static in Awake and prints what it was asked.
using UnityEngine;

public class gameConfigs : MonoBehaviour {
	public static gameConfigs mee;
	public static string descriptionFB;
	public const string LEVELCOMPLETE_page = "LevelComplete", LEVELFAIL_page = "LevelFail", MENU_page = "Menu",
		OTHER_page = "Other", INGAME_page = "InGame";

	void Awake () { mee = this; }

	public void runActions (string page, int times) { print ("Ads: run actions of page " + page + " x" + times); }
}

public static class GameConfigs2015 {
	public static void share () { MonoBehaviour.print ("Share: app"); }
	public static void moreGames () { MonoBehaviour.print ("Ads: more games"); }
}

public class FBLoginButton : MonoBehaviour {
	public static FBLoginButton Obj;

	void Awake () { Obj = this; }

	public void extClick (string action) { print ("Share: " + action + " \"" + gameConfigs.descriptionFB + "\""); }
}

public class PlusButtonsAPIExample : MonoBehaviour {
	public static PlusButtonsAPIExample mee;

	void Awake () { mee = this; }

	public void ShoweButtons () { print ("G+ buttons: shown"); }
	public void HideButtons () { print ("G+ buttons: hidden"); }
}

public class MTSInApps : MonoBehaviour {
	public static MTSInApps Instance;
	public string[] allSkus;

	void Awake () { Instance = this; }
}

public static class GoogleIAB {
	// There is no store here: no purchase is ever paid.
	public static void purchaseProduct (string sku) { MonoBehaviour.print ("Billing: " + sku + " not paid"); }
}

public class PlayGSHandler : MonoBehaviour {
	public static PlayGSHandler Instance;
	public string[] AchievementIDs;

	void Awake () { Instance = this; }

	public void AuthenticatePlayer () { print ("Play Games: authenticate"); }
	public void SignInOut () { print ("Play Games: sign in or out"); }
	public void ShowLeaderBoard () { print ("Play Games: leaderboard"); }
	public void ShowAchievements () { print ("Play Games: achievements"); }
	public void UnlockAchievement (string id) { print ("Play Games: unlock " + id); }
	public void SubmitScore (long score) { print ("Play Games: score " + score); }
}
