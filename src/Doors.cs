using System;
using UnityEngine;

/// <summary>
/// Serializable so the four door slots can be set in the Inspector.
/// </summary>
[Serializable]
public class Doors
{
	public GameObject _DoorLF; 		//left front
	public GameObject _DoorLB;		//left back
	public GameObject _DoorRF;		//right front
	public GameObject _DoorRB;		//right back
}
