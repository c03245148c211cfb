using UnityEngine;

public class TrainManager : MonoBehaviour {
#region PUBLIC_VAR_S

	public static TrainManager Instace;	//for singletone

#endregion

#region PRIVATE_VAR_S

	GameObject _CurrentTrainObject;	//save current train to re-instantiate while resuming

	[SerializeField]
	CameraSmoothFollowWithRotation	_smoothFollow;//to assign new target on train instatiate event

	[Space(10.0f)]
	[SerializeField]
	GameObject[]	_DiffTrains;		//save all train prefs to instanticate selected one

	[SerializeField]
	Transform	_trainPos;			//from where to instantate train object

#endregion 

#region REGION_UNITY_MONOBEHAVIOUR

	void Awake()
	{
		// Spawn first: the multiplayer manager below receives _CurrentTrainObject, which is null
		// until this runs.
		RequestToInstantiateTrain();
		if(TrainMultiPlayerManager.Instance)
		{
			TrainMultiPlayerManager.Instance.newPlayerObject = _CurrentTrainObject;
		}
	}

#endregion


#region REGION_PRIVATE_FUNCTION

	void RequestToInstantiateTrain()
	{
		Debug.Log("Train Index :"+	GlobalVariables.i_CurrentTrainSelected);
		// GlobalVariables.i_CurrentTrainSelected must be a valid index into _DiffTrains, or this
		// throws.
		_CurrentTrainObject = (GameObject)Instantiate(_DiffTrains[GlobalVariables.i_CurrentTrainSelected]);
		_CurrentTrainObject.transform.position = _trainPos.position;
		_CurrentTrainObject.transform.rotation = _trainPos.rotation;
		_smoothFollow.enabled = true;
		if(PointerHandler.Instance)
		{
			// TrainMovementScript.Instance must already be set here, right after the spawn.
			PointerHandler.Instance._player = TrainMovementScript.Instance._EngineRigidBody.gameObject;
			if(GlobalVariables.isSinglePlayerMode)
				PointerHandler.Instance.StartToProcess();
		}
	}
#endregion
}
