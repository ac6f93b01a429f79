/*
 * Schedules two timed effects at start: after 15 seconds Initialcamera goes to depth 0 for two
 * seconds, and after 3 seconds the attached AudioSource plays.
 */
using UnityEngine;
using System.Collections;

public class Cam_Pos : MonoBehaviour {

	public GameObject Depth;
	public Camera Maincamera;
	public Camera Initialcamera;

	// Use this for initialization
	void Start () {
		Invoke ("CameraDepth",15);
		StartCoroutine ("audioPlaying");
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void CameraDepth()
	{
		StartCoroutine ("CameraDepths");
	}


	IEnumerator CameraDepths()
	{
		Initialcamera.depth = 0;
		yield return new WaitForSeconds (2f);
		// Lowering to -1 ends the two-second window.
		Initialcamera.depth = -1f;
	}

	IEnumerator audioPlaying()
	{
		yield return new WaitForSeconds (3f);
		GetComponent<AudioSource>().Play ();
	}

}
