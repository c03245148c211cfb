/*
 * Handles player-facing service requests from the game's UI: opening store and channel links, a
 * one-time rate reward, sharing, purchases, game-service calls and page-specific actions run after
 * a delay. Coin totals pass between GameManager and the PlayerPrefs keys "totalCoins" and
 * "totalCoinsLDB". The rate reward and score posting both add to "totalCoinsLDB", and score
 * posting then submits that running sum. Most calls check that a handler instance exists before
 * forwarding to it. If it is missing, the call does nothing.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

/// <summary>
/// Screen contexts for RequestToShowAds. NIL matches no case there, so that request only waits out
/// its delay and then does nothing.
/// </summary>
public enum ADS_STATE{
	NIL,
	LEVEL_COMPLETE,
	LEVEL_FAIL,
	MENU_PAGE,
	INGAME_PAGE,
	OTHER_PAGE
};

public class AdsManager : MonoBehaviour {

	private string rateLink = "https://play.google.com/store/apps/details?id=com.example.game";
	private string youtubeLink = "https://www.youtube.com/channel/EXAMPLE_CHANNEL_ID";
	private string downloadLink = "https://play.google.com/store/apps/details?id=com.example.game";
	private static AdsManager _instance = null;
	
	public static AdsManager Instance{
		get{
			// The scene is searched only while the cache is null. If no AdsManager exists, every
			// access searches again and returns null.
			if(_instance == null){
				_instance = FindObjectOfType(typeof(AdsManager)) as AdsManager;
			}
			return _instance;
		}
		set{
			_instance = value;
		}
	}

	public void RequestToRateMe(int amount){
		// GetInt returns 0 for a missing key, so the reward is offered until the flag is written.
		// Example: amount 50 with totalCoins 100 saves 150 and adds 50 to "totalCoinsLDB". An
		// amount of zero or less credits nothing but still sets the flag and opens the link.
		if(PlayerPrefs.GetInt("IsRateDone") == 0){
			if(amount > 0){
				GameManager.Instance.totalCoins = GameManager.Instance.totalCoins + amount;
				SetToTotalCoinsLDB(amount);
				PlayerPrefs.SetInt("totalCoins",GameManager.Instance.totalCoins);
			}
			PlayerPrefs.SetInt("IsRateDone",1);
			Application.OpenURL(rateLink);
		}
	}

	/// <summary>
	/// Opens the rate link with no reward and no one-time check.
	/// </summary>
	public void RequestToRateMe(){
		Application.OpenURL(rateLink);
	}

	public void RequestToYouTube(){
		Application.OpenURL(youtubeLink);
	}

	public void RequestToDownload(){
		Application.OpenURL(downloadLink);
	
	}

	public void RequestToFBShare(string _description){
		Debug.Log("String: " + _description);
		// The description is written to a static field before the click is triggered, so the share
		// action can read it.
		gameConfigs.descriptionFB = _description;
		FBLoginButton.Obj.extClick("shareOnly");
	}

	public void RequestToShare(){
			GameConfigs2015.share();
	}

	public void RequestToMoreGames(){
			GameConfigs2015.moreGames();
	}



	/// <summary>
	/// Shared by all instances and set only after a request reaches an existing handler. Later
	/// calls skip authentication, and no shown code resets it.
	/// </summary>
	private static bool isAuthenticatePlayer;
	public void RequestToInApp(int purchasedIndex){
		if (MTSInApps.Instance){
			// purchasedIndex indexes allSkus directly, so an out-of-range value throws.
			GoogleIAB.purchaseProduct(MTSInApps.Instance.allSkus[purchasedIndex]);	
		}
	}

	public void RequestToAuthenticatePlayer(){
		if(PlayGSHandler.Instance && !isAuthenticatePlayer){
			PlayGSHandler.Instance.AuthenticatePlayer();
			isAuthenticatePlayer = true;
		}
	}

	public void RequestToSignInOut(){
		if(PlayGSHandler.Instance){
			PlayGSHandler.Instance.SignInOut();
		}
	}

	public void RequestToShowLeaderBoard(){
		if(PlayGSHandler.Instance){
			PlayGSHandler.Instance.ShowLeaderBoard();
		}
	}

	public void RequestToShowAchievements(){
		if(PlayGSHandler.Instance){
			PlayGSHandler.Instance.ShowAchievements();
		}
	}

	public void RequestToUnlockAchievement(int uIndex){
		if(PlayGSHandler.Instance){
			PlayGSHandler.Instance.UnlockAchievement(PlayGSHandler.Instance.AchievementIDs[uIndex]);
		}
	}
	
	public void RequestToPostScore(int gCoins){

		// The tally is updated even when no handler exists to submit it.
		SetToTotalCoinsLDB(gCoins);
		
		if(PlayGSHandler.Instance){
			// The whole running total is submitted, not gCoins alone. Example: a tally of 200 plus
			// gCoins 30 submits 230.
			PlayGSHandler.Instance.SubmitScore(PlayerPrefs.GetInt("totalCoinsLDB"));
		}
	}

	public void SetToTotalCoinsLDB(int _gCoins){
		PlayerPrefs.SetInt("totalCoinsLDB",PlayerPrefs.GetInt("totalCoinsLDB") + _gCoins);
	}

	public void RequestToGPlusButton(GPLUS_STATE _gplus){
		// Only SHOW and HIDE have cases. Any other value does nothing.
		switch(_gplus){
		case GPLUS_STATE.SHOW:
			
			if(PlusButtonsAPIExample.mee){
				PlusButtonsAPIExample.mee.ShoweButtons();
			}
			break;
		case GPLUS_STATE.HIDE:
			
			if(PlusButtonsAPIExample.mee){
				PlusButtonsAPIExample.mee.HideButtons();
			}
			break;
		}
	}

	public void RequestToShowAds(ADS_STATE _adsState, float delay){
		// Returns at once, and the work runs in a coroutine owned by this component. Destroying or
		// deactivating its object before the delay ends cancels the request.
		StartCoroutine(ieRequestToShowAds(_adsState, delay));
	}

	IEnumerator ieRequestToShowAds(ADS_STATE _adsState, float delay){
		yield return new WaitForSeconds(delay);
		// Each page runs its action set with argument 1 when gameConfigs.mee exists. Result pages
		// and the menu then show the plus buttons, while in-game and other pages hide them.
		switch(_adsState){
		case ADS_STATE.LEVEL_COMPLETE:
			
			if(gameConfigs.mee){
				gameConfigs.mee.runActions(gameConfigs.LEVELCOMPLETE_page, 1);
			}

			RequestToGPlusButton(GPLUS_STATE.SHOW);
			break;
		case ADS_STATE.LEVEL_FAIL:
			
			if(gameConfigs.mee){
				gameConfigs.mee.runActions(gameConfigs.LEVELFAIL_page, 1);
			}

			RequestToGPlusButton(GPLUS_STATE.SHOW);
			break;
		case ADS_STATE.MENU_PAGE:
			
			if(gameConfigs.mee){
				gameConfigs.mee.runActions(gameConfigs.MENU_page, 1);
			}

			RequestToGPlusButton(GPLUS_STATE.SHOW);
			break;
		case ADS_STATE.OTHER_PAGE:
			
			if(gameConfigs.mee){
				gameConfigs.mee.runActions(gameConfigs.OTHER_page, 1);
			}

			RequestToGPlusButton(GPLUS_STATE.HIDE);
			break;
		case ADS_STATE.INGAME_PAGE:
			
			if(gameConfigs.mee){
				gameConfigs.mee.runActions(gameConfigs.INGAME_page, 1);
			}

			RequestToGPlusButton(GPLUS_STATE.HIDE);
			break;
		}

	}
}
