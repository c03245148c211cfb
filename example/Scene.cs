/*
 * Builds the train scene in code and, when run as the program, steps four seconds of frames,
 * printing the three positions after each second. Build adds the service and UI objects first, so
 * their Awake sets each static before anything reads it. It then adds the disabled camera and the
 * spawn point, then a TrainManager whose private fields are filled by reflection while it is
 * inactive, and last the AI train. The tests call Build on an emptied scene and then read the
 * camera and aiTrain statics.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start. Does Unity's part: builds the train scene in code, as a scene load would, then runs
/// a few seconds of frames and prints where the spawned train, the camera and the AI train stand.
/// </summary>
public static class Scene {

	public static CameraSmoothFollowWithRotation camera;
	public static TrainMoveForthAndBack aiTrain;

	static void Main () {
		Build ();
		for (int second = 1; second <= 4; second++) {
			// 50 frames of 0.02 s make one second of game time.
			PlayerLoop.RunFrames (50);
			Debug.Log ("After " + second + " s: " + TrainMovementScript.Instance.gameObject.name + " at " + TrainMovementScript.Instance.transform.position
				+ ", camera at " + camera.transform.position + ", AI train at " + aiTrain.transform.position + " heading to waypoint " + aiTrain.currentWaypoint);
		}
	}

	public static void Build () {
		new GameObject ().AddComponent<GameManager> ();
		new GameObject ().AddComponent<AdsManager> ();
		new GameObject ().AddComponent<gameConfigs> ();
		new GameObject ().AddComponent<FBLoginButton> ();
		new GameObject ().AddComponent<PlusButtonsAPIExample> ();
		// AdsManager's RequestToInApp(1) asks for index 1 of this array, the second entry.
		new GameObject ().AddComponent<MTSInApps> ().allSkus = new [] { "com.example.noads", "com.example.alltrains" };
		new GameObject ().AddComponent<PlayGSHandler> ().AchievementIDs = new [] { "first_ride", "long_haul" };
		new GameObject ().AddComponent<PointerHandler> ();
		new GameObject ().AddComponent<Slider> ().gameObject.AddComponent<TrainDirectionChangeController> ();

		camera = new GameObject { name = "Camera" }.AddComponent<CameraSmoothFollowWithRotation> ();
		// Kept disabled so PlayerLoop sends it no Start, which reads TrainMovementScript.Instance
		// and would find no train before the spawn.
		camera.enabled = false;
		camera.transform.position = new Vector3 (0, 20, -40);

		GameObject trainPos = new GameObject { name = "Train position" };
		trainPos.transform.position = new Vector3 (0, 0, 5);
		// The spawned train takes this position and facing, (1, 0, 0), as TrainTests checks.
		trainPos.transform.forward = new Vector3 (1, 0, 0);

		GameObject managerObject = new GameObject { name = "TrainManager" };
		// On an inactive object, AddComponent holds back Awake, so the fields set below are
		// already in place when SetActive(true) runs it.
		managerObject.SetActive (false);
		TrainManager manager = managerObject.AddComponent<TrainManager> ();
		SetSerializedField (manager, "_smoothFollow", camera);
		// GlobalVariables.i_CurrentTrainSelected indexes this array; 1 picks the diesel train.
		SetSerializedField (manager, "_DiffTrains", new [] { TrainPrefab ("Steam train"), TrainPrefab ("Diesel train") });
		SetSerializedField (manager, "_trainPos", trainPos.transform);
		managerObject.SetActive (true);

		aiTrain = new GameObject { name = "AI train" }.AddComponent<TrainMoveForthAndBack> ();
		aiTrain.transform.position = new Vector3 (-10, 0, 0);
		aiTrain.speed = 10;
		// The AI train starts at (-10, 0, 0) and heads for (10, 0) first, going round a 20 by 10
		// rectangle.
		aiTrain.waypoint = new [] { Waypoint (10, 0), Waypoint (10, 10), Waypoint (-10, 10), Waypoint (-10, 0) };
	}

	static GameObject TrainPrefab (string name) {
		GameObject train = new GameObject { name = name };
		train.SetActive (false);	//a prefab is an asset, not a live object of the scene
		// This points at the prefab's own Rigidbody; Instantiate remaps it to the clone's.
		train.AddComponent<TrainMovementScript> ()._EngineRigidBody = train.AddComponent<Rigidbody> ();
		return train;
	}

	static Transform Waypoint (float x, float z) {
		Transform waypoint = new GameObject { name = "Waypoint" }.transform;
		waypoint.position = new Vector3 (x, 0, z);
		return waypoint;
	}

	static void SetSerializedField (Object target, string field, object value) {
		// The name must match a private instance field declared on the target's own type;
		// otherwise GetField gives null and SetValue throws.
		target.GetType ().GetField (field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue (target, value);
	}
}
