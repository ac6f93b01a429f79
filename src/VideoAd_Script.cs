/*
 * Rewarded-video coin offer: a popup is moved on and off screen, Yes plays a Unity Ads rewarded
 * video, and a finished video adds 10 TotalCoins, flashes a congratulations panel and activates
 * coins. Objects are found by name each time, and missing ones are skipped.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;
public class VideoAd_Script : MonoBehaviour {
	
	public GameObject coins;
	
	void  Start (){
		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID", false);
	}
	
	void  Update (){}
	
	public void  BringPopUp (){
		if(GameObject.Find("VideoPopup")){
			GameObject.Find("VideoPopup").GetComponent<RectTransform>().localPosition = new Vector2(0,0);
		}
	}
	
	public void  Yes (){
		if(GameObject.Find("VideoPopup")){
			GameObject.Find("VideoPopup").GetComponent<RectTransform>().localPosition = new Vector2(0,525);
		}
		VideoAd();
	}
	
	public void  No (){
		if(GameObject.Find("VideoPopup")){
			GameObject.Find("VideoPopup").GetComponent<RectTransform>().localPosition = new Vector2(0,525);
		}
	}
	
	public void  VideoAd (){
		ShowOptions options = new ShowOptions();
		options.resultCallback = AdCallbackhanler;
		
		if (Advertisement.IsReady ()) {
			Advertisement.Show("rewardedVideo", options);
		} else {
			if(GameObject.Find("Failvideo")){
				// Fail and congratulation panels are shown by setting scale 1 and hidden when
				// hideLater sets scale 0 after 3 s.
				GameObject.Find("Failvideo").GetComponent<RectTransform>().localScale = new Vector2(1,1);
				StartCoroutine(hideLater(GameObject.Find("Failvideo"),3f));
			}
		}
	}
	
	void AdCallbackhanler(ShowResult result){
		
		
		// Skipped or failed results give nothing and show no message.
		if(result == ShowResult.Finished)
		{
			Debug.Log ("Ad Finished. Rewarding player...");
			// Adds to the saved total, e.g. 40 becomes 50; a missing key counts as 0.
			PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 10);
			
			if(GameObject.Find("Congratulations")){
				GameObject.Find("Congratulations").GetComponent<RectTransform>().localScale = new Vector2(1,1);
				StartCoroutine(hideLater (GameObject.Find("Congratulations"), 3f));
			}
			
			// Starting 3 s later, CoinSpawner runs every 0.1 s to activate coins.
			InvokeRepeating("CoinSpawner", 3,0.1f);
			
			
			
		}
		
	}
	
	void CoinSpawner()
	{
		coins.SetActive(true);
	}
	
	IEnumerator hideLater(GameObject obj, float sec)
	{
		yield return new WaitForSeconds(sec);
		obj.GetComponent<RectTransform>().localScale = new Vector2(0,0);
	}
	
	
}
