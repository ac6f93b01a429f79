using UnityEngine;
using System.Collections;

/// <summary>
/// Each time this object is enabled, it shows Cams 0, 1 and 2 in turn for 2, 1.5 and 1.5 seconds,
/// then activates cameraMain.
/// </summary>
public class Switch_Cam : MonoBehaviour {

	public GameObject[] Cams;
	public GameObject cameraMain;

	void OnEnable(){
		StartCoroutine ("CamPos");
	}
	IEnumerator CamPos()
	{
		// Cams needs at least three entries.
		Cams [0].SetActive (true);
		yield return new WaitForSeconds (2f);
		Cams [0].SetActive (false);
		Cams [1].SetActive (true);
		yield return new WaitForSeconds (1.5f);
		Cams [1].SetActive (false);
		Cams [2].SetActive (true);
		yield return new WaitForSeconds (1.5f);
		Cams [2].SetActive (false);
		cameraMain.SetActive (true);
	}
}
