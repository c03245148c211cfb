/*
 * Empty component: Start and showInterstitial do nothing when called.
 */
using UnityEngine;

public class CBMessages : MonoBehaviour {

	void Start () {
	
	}

	public void showInterstitial()
	{

	}

}
