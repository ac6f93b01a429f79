/*
 * Plays a default Unity Ads video each time this object is enabled, checking once per frame until
 * an ad is ready.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;

public class Video : MonoBehaviour {
	
	
	void Start () {
		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID", false);
		
	}

	void OnEnable () {
	Debug.Log(gameObject.name);
	StartCoroutine (ShowAdWhenReady ());
	}

	IEnumerator ShowAdWhenReady() {
	while (!Advertisement.IsReady ())
	yield return null;
 
	Advertisement.Show ();
	}
}
