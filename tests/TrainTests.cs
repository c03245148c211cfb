/*
 * Builds the scene and checks the spawned train, the camera that follows it, the AI train's route
 * and turning, and the throttle slider. Where movement matters, the tests run PlayerLoop frames of
 * 0.02 s. Player is the latest spawned train's transform; moving it changes how far the player is
 * from the AI train.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class TrainTests : SceneTest {
	static Transform Player => TrainMovementScript.Instance.transform;

	[Fact]
	public void ChosenTrainSpawnsAtItsPositionAndIsHandedOn () {
		GlobalVariables.i_CurrentTrainSelected = 1;
		// Created before Build, so its Instance is already set when the train spawns during Build.
		TrainMultiPlayerManager multiPlayer = new GameObject ().AddComponent<TrainMultiPlayerManager> ();
		Scene.Build ();
		GameObject train = TrainMovementScript.Instance.gameObject;
		Assert.Equal ("Diesel train(Clone)", train.name);
		Assert.Equal ("(0.0, 0.0, 5.0)", train.transform.position.ToString ());
		Assert.Equal ("(1.0, 0.0, 0.0)", train.transform.forward.ToString ());
		Assert.Same (train.GetComponent<Rigidbody> (), TrainMovementScript.Instance._EngineRigidBody);
		Assert.True (Scene.camera.enabled);
		Assert.Same (train, PointerHandler.Instance._player);
		Assert.Same (train, multiPlayer.newPlayerObject);
	}

	[Fact]
	public void CameraFollowsTheSpawnedTrain () {
		Scene.Build ();
		PlayerLoop.RunFrames (150);
		Assert.Same (Player, Scene.camera.target);
		// Each frame closes 6% of the gap (3 × 0.02), so after 150 frames about 0.0001 of it is
		// left. The wanted spot is (0, 0, 5), less 10 along (1, 0, 0), plus 5 up. Looking from
		// there at (0, 0, 5) gives (10, -5, 0) / 11.2.
		Assert.Equal ("(-10.0, 5.0, 5.0)", Scene.camera.transform.position.ToString ());
		Assert.Equal ("(0.9, -0.4, 0.0)", Scene.camera.transform.forward.ToString ());
	}

	[Fact]
	public void AITrainGoesAlongItsWaypointsAtItsSpeed () {
		Scene.Build ();
		PlayerLoop.RunFrames (50);
		// At speed 10 for one second, the train goes from x -10 to about 0, halfway to waypoint 0
		// at x 10.
		Assert.Equal (0, Scene.aiTrain.transform.position.x, 1);
		Assert.Equal (0, Scene.aiTrain.currentWaypoint);
	}

	[Fact]
	public void AITrainSnapsOnWithinOneUnitAndStartsAgainAfterTheLast () {
		Scene.Build ();
		TrainMoveForthAndBack ai = Scene.aiTrain;
		ai.transform.position = new Vector3 (9.1f, 3, 0);
		PlayerLoop.RunFrames (1);
		// x was 0.9 short of waypoint 0 at x 10: the train ends on x 10, keeps y 3, and moves on
		// to waypoint 1.
		Assert.Equal ("(10.0, 3.0, 0.0)", ai.transform.position.ToString ());
		Assert.Equal (1, ai.currentWaypoint);

		ai.currentWaypoint = ai.waypoint.Length;
		PlayerLoop.RunFrames (1);
		// An index past the last goes back to 0, and the train doesn't move that frame.
		Assert.Equal (0, ai.currentWaypoint);
		Assert.Equal ("(10.0, 3.0, 0.0)", ai.transform.position.ToString ());
	}

	[Fact]
	public void AITrainTurnsOnlyWhileThePlayerIsNear () {
		Scene.Build ();
		Player.position = new Vector3 (1000, 0, 0);
		PlayerLoop.RunFrames (1);
		// Far from the player, the train keeps its default facing and moves 10 × 0.02 = 0.2 along
		// it.
		Assert.Equal ("(0.0, 0.0, 1.0)", Scene.aiTrain.transform.forward.ToString ());
		Assert.Equal ("(-10.0, 0.0, 0.2)", Scene.aiTrain.transform.position.ToString ());

		Player.position = new Vector3 (0, 0, 5);
		PlayerLoop.RunFrames (1);
		// Near the player, it faces waypoint 0: (20, 0, -0.2) normalized.
		Assert.Equal ("(1.0, 0.0, -0.0)", Scene.aiTrain.transform.forward.ToString ());

		Player.position = new Vector3 (1000, 0, 0);
		Scene.aiTrain.currentWaypoint = 1;
		Scene.aiTrain.transform.position = new Vector3 (10, 0, 9.5f);
		PlayerLoop.RunFrames (1);
		// Reaching waypoint 1 turns it toward waypoint 2 even though the player is far.
		Assert.Equal ("(-1.0, 0.0, 0.0)", Scene.aiTrain.transform.forward.ToString ());
	}

	[Fact]
	public void OutOfSinglePlayerModeNoDistanceIsMeasured () {
		GlobalVariables.isSinglePlayerMode = false;
		Scene.Build ();
		Player.position = new Vector3 (1000, 0, 0);
		PlayerLoop.RunFrames (1);
		// No distance is measured, so the value stays 0 and the AI train turns to waypoint 0 as it
		// does when the player is near.
		Assert.Equal (0, Scene.aiTrain.playerDistance);
		Assert.Equal ("(1.0, 0.0, 0.0)", Scene.aiTrain.transform.forward.ToString ());
	}

	[Fact]
	public void ReleasingTheThrottleSetsItBackToZero () {
		Scene.Build ();
		TrainDirectionChangeController throttle = (TrainDirectionChangeController)Object.FindObjectOfType (typeof(TrainDirectionChangeController));
		throttle.GetComponent<Slider> ().value = 0.8f;
		// Releasing the pointer puts the slider back to 0 from 0.8.
		throttle.OnPointerUp (new PointerEventData ());
		Assert.Equal (0, throttle.GetComponent<Slider> ().value);
	}
}
