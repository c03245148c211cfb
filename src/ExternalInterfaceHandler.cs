/*
 * Gives the game one entry point for button calls. Each call stores its callback, data string and
 * state, then dispatches on the state. Sharing and more-games go to AdsManager, in-game
 * full-screen ads request INGAME_PAGE with no delay, and achievements are mapped to an ID and
 * printed. Purchase buttons pass a string index to OnInAppClick. OnReturn later reports the stored
 * state and data to the stored callback, so every new call overwrites what a pending OnReturn will
 * report.
 */
using UnityEngine;
public class ExternalInterfaceHandler : MonoBehaviour {

	public delegate void ExternalInterfaceCallBack(eBUTTON_CALL_STATE _btnState, string _status);
	/// <summary>
	/// Replaced on every OnExternalCallFromGame call, and set to null when the caller omits it.
	/// </summary>
	public ExternalInterfaceCallBack OnInterfaceCallback;

	private static ExternalInterfaceHandler mInstance = null;
	
	public static ExternalInterfaceHandler Instance {
		get {
			// Only the static field is checked, so a handler already placed in a scene is not
			// found. The first access builds a new object that DontDestroyOnLoad keeps across
			// scene loads.
			if (mInstance == null) {
				GameObject _OBJ = new GameObject ();
				_OBJ.name = "ExternalInterfaceHandler";
				DontDestroyOnLoad (_OBJ);
				_OBJ.AddComponent<ExternalInterfaceHandler> ();
				mInstance = _OBJ.GetComponent<ExternalInterfaceHandler> ();
			}
			return mInstance;
		}
	}

	//STATE of button CALL
	eBUTTON_CALL_STATE mButtonState;

	string _status = string.Empty;
	//data to pass or store
	string [] _AchievementIDs = { "com.integer.noads", "com.integer.noads",
								  "com.integer.noads", "com.integer.noads",
								  "com.integer.noads", "com.integer.noads",
								  "com.integer.noads", "com.integer.noads",
								  "com.integer.noads", "com.integer.noads",
								  "com.integer.noads", "com.integer.noads",
								  "com.integer.noads", "com.integer.noads",
								  "com.integer.noads", "com.integer.noads",
								  "com.integer.noads", "com.integer.noads",
								  "com.integer.noads", "com.integer.noads",
								  "com.integer.noads", "com.integer.noads",
								  "com.integer.noads", "com.integer.noads",
								  "com.integer.noads", "com.integer.noads",
								  "com.integer.noads", "com.integer.noads",
								  "com.integer.noads", "com.integer.noads"};

	/// <summary>
	/// Positions line up with the string indices sent by the purchase cases. For example, MegaPack
	/// sends "8", which is the ninth entry.
	/// </summary>
	string []_InappIds ={
		"com.integer.noads",       
		"com.integer.alllevels",    
		"com.integer.alltrains",    
		"com.integer.alllevelsandtrains",
		
		"com.integer.minipack",
		"com.integer.boosterpack",
		"com.integer.superpack",
		"com.integer.propack",
		"com.integer.megapack",
		"com.integer.ultrapack"
	};

	public void OnExternalCallFromGame (eBUTTON_CALL_STATE _touchState, string _dataToPass = "", ExternalInterfaceCallBack onCallBack = null,
	                                    eACHIEVEMENTS_STATE _achievementId = eACHIEVEMENTS_STATE.None,eADS_STATE  mAdsState  = eADS_STATE.None) {
		// These are stored before the switch, so even states with empty cases replace the callback
		// and data that OnReturn reports.
		OnInterfaceCallback = onCallBack;
		 _status = _dataToPass;
		mButtonState = _touchState;
		switch (_touchState) {
		case eBUTTON_CALL_STATE.None:  //default
			print ("Test call");
			break;
		case eBUTTON_CALL_STATE.SignIn:
				print ("Sign in");
				
			break;
		case eBUTTON_CALL_STATE.SignOut:
				break;
		case eBUTTON_CALL_STATE.Rateit:
				break;
		case eBUTTON_CALL_STATE.ShowAchievement:
				break;
		case eBUTTON_CALL_STATE.ShowLeaderboard:
				break;
		case eBUTTON_CALL_STATE.ShareIt:
			if(AdsManager.Instance){
				AdsManager.Instance.RequestToFBShare("Thank You");
			}
				break;
		case eBUTTON_CALL_STATE.MoreGames:
			if(AdsManager.Instance){
				AdsManager.Instance.RequestToMoreGames();
			}
				break;
		case eBUTTON_CALL_STATE.ShowPopUpAds:
				
				break;
		case eBUTTON_CALL_STATE.PromoCode:
			print ("Promo Code");
		break;
		//Differnet FullScreen Ads Types
		case eBUTTON_CALL_STATE.ShowFullScreenAds:
			// Only GamePlay triggers an action. The other ad states fall through to nothing.
			switch (mAdsState) {
			case eADS_STATE.None:
				print ("No Ads");
				break;
			case eADS_STATE.GamePlay:
					if(AdsManager.Instance){
						AdsManager.Instance.RequestToShowAds(ADS_STATE.INGAME_PAGE, 0);
					}
				break;
			case eADS_STATE.LevelComplete:
			case eADS_STATE.Menu:
			case eADS_STATE.LevelFailed:
				break;
			}
			break;
		case eBUTTON_CALL_STATE.SubmitScore:
			int i = 0;
			// The printed value is TryParse's True/False result, while the parsed number goes into
			// i and is not used.
			print ("Score To Submit  : " + int.TryParse (_dataToPass, out i));
			break;
		//Submit Achievement
		case eBUTTON_CALL_STATE.SubmitAchievement:
			submitAchievementCall(_achievementId);
			break;
		//InApp Calls
		case eBUTTON_CALL_STATE.RemoveAds:
			// Each purchase state sends its index as a decimal string.
			OnInAppClick ("0");
			break;
		case eBUTTON_CALL_STATE.UnlockAllLevels:
			OnInAppClick ("1");
			break;
		case eBUTTON_CALL_STATE.UnlockAllVehicles:
			OnInAppClick ("2");
			break;
		case eBUTTON_CALL_STATE.UnlockAllLevelsAndVehicles:
			OnInAppClick ("3");
			break;
		case eBUTTON_CALL_STATE.MiniPack:
			OnInAppClick ("4");
			break;
		case eBUTTON_CALL_STATE.MegaPack:
			OnInAppClick ("8");
			break;
		case eBUTTON_CALL_STATE.SuperPack:
			OnInAppClick ("6");
			break;
		case eBUTTON_CALL_STATE.BoosterPack:
			OnInAppClick ("5");
			break;
		case eBUTTON_CALL_STATE.ProPack:
			OnInAppClick ("7");
			break;
		case eBUTTON_CALL_STATE.UltraPack:
			OnInAppClick ("9");
			break;
		}
	}

	void submitAchievementCall (eACHIEVEMENTS_STATE _state){
		string tempId = string.Empty;
		// AchievementN maps to index N-1; for example, Achievement7 reads _AchievementIDs[6]. None
		// and any state without a case leave tempId empty.
		switch (_state) {
		case eACHIEVEMENTS_STATE.Achievement1:
			tempId = _AchievementIDs[0];
			break;
		case eACHIEVEMENTS_STATE.Achievement2:
			tempId = _AchievementIDs[1];
			break;
		case eACHIEVEMENTS_STATE.Achievement3:
			tempId = _AchievementIDs[2];
			break;
		case eACHIEVEMENTS_STATE.Achievement4:
			tempId = _AchievementIDs[3];
			break;
		case eACHIEVEMENTS_STATE.Achievement5:
			tempId = _AchievementIDs[4];
			break;
		case eACHIEVEMENTS_STATE.Achievement6:
			tempId = _AchievementIDs[5];
			break;
		case eACHIEVEMENTS_STATE.Achievement7:
			tempId = _AchievementIDs[6];
			break;
		case eACHIEVEMENTS_STATE.Achievement8:
			tempId = _AchievementIDs[7];
			break;
		case eACHIEVEMENTS_STATE.Achievement9:
			tempId = _AchievementIDs[8];
			break;
		case eACHIEVEMENTS_STATE.Achievement10:
			tempId = _AchievementIDs[9];
			break;
		case eACHIEVEMENTS_STATE.Achievement11:
			tempId = _AchievementIDs[10];
			break;
		case eACHIEVEMENTS_STATE.Achievement12:
			tempId = _AchievementIDs[11];
			break;
		case eACHIEVEMENTS_STATE.Achievement13:
			tempId = _AchievementIDs[12];
			break;
		case eACHIEVEMENTS_STATE.Achievement14:
			tempId = _AchievementIDs[13];
			break;
		case eACHIEVEMENTS_STATE.Achievement15:
			tempId = _AchievementIDs[14];
			break;
		case eACHIEVEMENTS_STATE.Achievement16:
			tempId = _AchievementIDs[15];
			break;
		case eACHIEVEMENTS_STATE.Achievement17:
			tempId = _AchievementIDs[16];
			break;
		case eACHIEVEMENTS_STATE.Achievement18:
			tempId = _AchievementIDs[17];
			break;
		case eACHIEVEMENTS_STATE.Achievement19:
			tempId = _AchievementIDs[18];
			break;
		case eACHIEVEMENTS_STATE.Achievement20:
			tempId = _AchievementIDs[19];
			break;
			
		case eACHIEVEMENTS_STATE.Achievement21:
			tempId = _AchievementIDs[20];
			break;
		case eACHIEVEMENTS_STATE.Achievement22:
			tempId = _AchievementIDs[21];
			break;
		case eACHIEVEMENTS_STATE.Achievement23:
			tempId = _AchievementIDs[22];
			break;
		case eACHIEVEMENTS_STATE.Achievement24:
			tempId = _AchievementIDs[23];
			break;
		case eACHIEVEMENTS_STATE.Achievement25:
			tempId = _AchievementIDs[24];
			break;
		case eACHIEVEMENTS_STATE.Achievement26:
			tempId = _AchievementIDs[25];
			break;
		case eACHIEVEMENTS_STATE.Achievement27:
			tempId = _AchievementIDs[26];
			break;
		case eACHIEVEMENTS_STATE.Achievement28:
			tempId = _AchievementIDs[27];
			break;
		case eACHIEVEMENTS_STATE.Achievement29:
			tempId = _AchievementIDs[28];
			break;
		case eACHIEVEMENTS_STATE.Achievement30:
			tempId = _AchievementIDs[29];
			break;
			
		}//end switch

		// The empty check keeps None and unmatched states from printing.
		if(tempId != string.Empty){
			print ("Submit achievemetn call " + tempId);
			print ("Submit achievemetn call ");
		}//end if

	}

	void OnInAppClick (string _InAppID){
	}


	#region OnReturn
	/// <summary>
	/// Reports the state and data from the most recent OnExternalCallFromGame call. When that call
	/// passed no callback, nothing is reported.
	/// </summary>
	public void OnReturn () {
		if (OnInterfaceCallback != null) {
			OnInterfaceCallback (mButtonState,_status);
		}
	}
	#endregion



	#region On Authentication

		public void OnAuthenticationSuccess () {
			
		}

		public string getStringForBuyButtons(int buttonId)
		{
			// Returns an empty string for every buttonId.
			string s="";
				
			return s;
		}
	#endregion

	

}
