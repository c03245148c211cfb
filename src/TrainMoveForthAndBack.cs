using UnityEngine;

public class TrainMoveForthAndBack : MonoBehaviour {

	public Transform[] waypoint;				//Waypoint of the train
	public float speed;							//Train speed
	public int currentWaypoint;					//One waypoint is selected
	public Transform _myTransform;				//Reference for update values of other scripts
	public float	playerDistance;				//Distance from player

	private bool loop = true;					//Loop bool

	void Start () {
		_myTransform = transform;
	}

	void FixedUpdate () {

		AutoWaypoint ();
	}

	/// <summary>
	/// The auto waypoint.
	/// </summary>
	void AutoWaypoint() {
		//Loop Conditions
		if (currentWaypoint < waypoint.Length) {
			Vector3 wpPos = waypoint[currentWaypoint].position;
			wpPos.y = transform.position.y;	//just to avoid snake movement on path
			// Within 1 unit, snap onto the waypoint and aim at the next one (the first after the last).
			if ((wpPos - transform.position).magnitude < 1f) {
				transform.position = wpPos;
				currentWaypoint++;
				Vector3 nextPos = waypoint[currentWaypoint % waypoint.Length].position;
				nextPos.y = wpPos.y;
				transform.LookAt(nextPos);
			} else {
				// Turn only while playerDistance is under 15; otherwise keep the heading set at the last waypoint.
				if(IsPlayerInRegion(15.0f))
				{
					transform.LookAt(wpPos);
				}
				transform.Translate(Vector3.forward * speed * Time.deltaTime);
			}
		} else if (loop == true) {
			// Past the last waypoint, restart at the first; no movement this frame.
			currentWaypoint = 0;
		}
	}

	bool IsPlayerInRegion(float rArea)
	{
		if(playerDistance < rArea)
			return true;
		else
			return false;
	} 
}
