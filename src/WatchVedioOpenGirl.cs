/*
 * Rewarded-video purchase: a finished Unity Ads video marks the bike at
 * PlayerSelection_Script.BIKEIndex as purchased and shows a success popup, while an unready ad
 * shows the fail popup, and every path clears the popups after 3 s.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;

public class WatchVedioOpenGirl : MonoBehaviour {
	
	public GameObject FailPopUp;
	
	public GameObject Success;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	IEnumerator hideLater(float sec)
	{
		yield return new WaitForSeconds(sec);
		FailPopUp.SetActive(false);
		Success.SetActive(false);
	}
	
	void AdCallbackhanler(ShowResult result){
		switch (result){
		case ShowResult.Finished:
			// Key built from the index, e.g. index 2 writes isBIKE2Purchased = 1.
			PlayerPrefs.SetInt("isBIKE"+PlayerSelection_Script.BIKEIndex+"Purchased",1);
			Success.SetActive(true);
			StartCoroutine(hideLater(3f));
			Debug.Log("PlayerSelection_Script.BIKEIndex :"+PlayerSelection_Script.BIKEIndex);
			break;
		// Skipped or failed videos show no popup, only the scheduled hide.
		default:	StartCoroutine(hideLater(3f));
			break;
		}
	}

	public void WatchVideoAd()
	{
		ShowOptions options = new ShowOptions();
		options.resultCallback = AdCallbackhanler;
		
		if (Advertisement.IsReady ()) {
			Advertisement.Show("rewardedVideo", options);
		} else {
			FailPopUp.SetActive(true);
			StartCoroutine(hideLater(3f));
		}
	}
}
