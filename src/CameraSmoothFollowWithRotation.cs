using UnityEngine;

/// <summary>
/// Disabled in the scene until TrainManager enables it on the train instantiate event.
/// </summary>
public class CameraSmoothFollowWithRotation : MonoBehaviour {

	public Transform target;
	public float distance = 10.0f;		//behind the target
	public float height = 5.0f;			//above the target
	public float damping = 3.0f;

	void Start () {
		target = TrainMovementScript.Instance._EngineRigidBody.transform;
	}

	void LateUpdate () {
		Vector3 wantedPosition = target.position - target.forward * distance + Vector3.up * height;
		transform.position = Vector3.Lerp (transform.position, wantedPosition, damping * Time.deltaTime);
		transform.LookAt (target.position);
	}
}
