using UnityEngine;

/// <summary>
/// Holds the spawned train for network play; that play needs a game server, which this program has not.
/// </summary>
public class TrainMultiPlayerManager : MonoBehaviour {

	public static TrainMultiPlayerManager Instance;
	public GameObject newPlayerObject;

	void Awake () {
		Instance = this;
	}
}
