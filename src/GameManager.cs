using UnityEngine;

public class GameManager : MonoBehaviour {

	public static GameManager Instance;
	public int totalCoins;		//saved by AdsManager under "totalCoins"

	void Awake () {
		Instance = this;
		// A key never saved reads as 0.
		totalCoins = PlayerPrefs.GetInt ("totalCoins");
	}
}
