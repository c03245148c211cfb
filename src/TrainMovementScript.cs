using UnityEngine;

public class TrainMovementScript : MonoBehaviour {

	public static TrainMovementScript Instance;	//the latest spawned train
	public Rigidbody _EngineRigidBody;			//the train's engine

	void Awake () {
		// Each Awake overwrites it, so a later spawn replaces the earlier one.
		Instance = this;
	}
}
