using UnityEngine;

public class PointerHandler : MonoBehaviour {

	public static PointerHandler Instance;
	public GameObject _player;		//the spawned train's engine

	bool isProcessing;

	void Awake () {
		Instance = this;
	}

	public void StartToProcess () {
		isProcessing = true;
	}

	//Tell every AI train how far the player is
	void FixedUpdate () {
		// Until StartToProcess runs, _player may be unset and is not read.
		if (!isProcessing)
			return;
		foreach (TrainMoveForthAndBack train in FindObjectsOfType<TrainMoveForthAndBack> ())
			train.playerDistance = Vector3.Distance (train._myTransform.position, _player.transform.position);
	}
}
