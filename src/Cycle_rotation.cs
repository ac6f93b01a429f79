/*
 * Swings DogFinalPosition between a (-90, 90, 0) local rotation and zero every three seconds, with
 * each cycle starting the coroutine again for the next one.
 */
using UnityEngine;
using System.Collections;

public class Cycle_rotation : MonoBehaviour {

	public GameObject DogFinalPosition;
	// Use this for initialization
	void Start () {
	
		DogFinalPosition.transform.localEulerAngles = new Vector3 (-90f, 90f, 0f);
		StartCoroutine (resetpos ());

		
	}

	IEnumerator resetpos()
	{
	
		
		yield return new WaitForSeconds (3f);
		DogFinalPosition.transform.localEulerAngles = new Vector3 (-90f, 90f, 0f);

		yield return new WaitForSeconds (3f);
		DogFinalPosition.transform.localEulerAngles = new Vector3 (0f, 0f, 0f);


		StartCoroutine (resetpos ());

	}
	
}
