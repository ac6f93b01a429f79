/*
 * Swimming-style selection screen with rewarded-video unlocks. Lock overlays follow four
 * PlayerPrefs flags every frame. A lock button records the wanted style in unlock and opens a
 * confirm popup, Yes plays a Unity Ads rewarded video, and a finished video sets that style's flag
 * to 1. Picking a style saves its number under style and swaps this panel for the loading screen.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;

public class FreeStyle_Script : MonoBehaviour {
	
	public GameObject popus;
	
	public GameObject FailPopUp;
	
	public GameObject Success;
	
	public GameObject FreeStyleLock;
	public GameObject ScubaStyleLock;
	public GameObject BreastStyleLock;
	public GameObject SelectMode;
	public GameObject BackStyleLock;
	
	public GameObject Loading;

	/// <summary>
	/// Which lock the next finished video clears: 1 scuba, 2 back stroke, 3 breast stroke, 4 free
	/// style; it stays 0 until a lock button is pressed.
	/// </summary>
	int unlock;
	
	void Start()
	{
		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID", false);
	}
	void Update()
	{
		// A missing key reads as 0 and shows the lock; values other than 0 and 1 leave the overlay
		// as it was.
		if(PlayerPrefs.GetInt("scubalock") == 0)
		{
			ScubaStyleLock.SetActive(true);
		}else if(PlayerPrefs.GetInt("scubalock") == 1){
			ScubaStyleLock.SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("backlock") == 0)
		{
			BackStyleLock.SetActive(true);
		}else if(PlayerPrefs.GetInt("backlock") == 1){
			BackStyleLock.SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("breastlock") == 0)
		{
			BreastStyleLock.SetActive(true);
		}else if(PlayerPrefs.GetInt("breastlock") == 1){
			BreastStyleLock.SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("freelock") == 0)
		{
			FreeStyleLock.SetActive(true);
		}else if(PlayerPrefs.GetInt("freelock") == 1){
			FreeStyleLock.SetActive(false);
		}
	}
	public void ButterFly()
	{
		// Style numbers are 1 butterfly, 2 back stroke, 3 breast stroke, 4 scuba, 5 free style,
		// which differ from the unlock numbering.
		PlayerPrefs.SetInt("style", 1);
		gameObject.SetActive(false);
		Loading.SetActive(true);
	}
	
	public void BackStroke()
	{
		PlayerPrefs.SetInt("style", 2);
		gameObject.SetActive(false);
		Loading.SetActive(true);
	}
	
	public void BreastStroke()
	{
		PlayerPrefs.SetInt("style", 3);
		gameObject.SetActive(false);
		Loading.SetActive(true);
	}
	
	public void ScobeSwim()
	{
		PlayerPrefs.SetInt("style", 4);
		gameObject.SetActive(false);
		Loading.SetActive(true);
	}
	
	public void FreeStyleAnim()
	{
		PlayerPrefs.SetInt("style", 5);
		gameObject.SetActive(false);
		Loading.SetActive(true);
	}	
	
	IEnumerator hideLater(float sec)
	{
		yield return new WaitForSeconds(sec);
		FailPopUp.SetActive(false);
		Success.SetActive(false);
	}
	
	void AdCallbackhanler(ShowResult result){
		
		
		// With unlock still 0 no flag changes, yet the success popup is still shown.
		if(result == ShowResult.Finished)
		{
			if(unlock == 1)
			{
				PlayerPrefs.SetInt("scubalock", 1);
				ScubaStyleLock.SetActive(false);
				
			}else if(unlock == 2){
				PlayerPrefs.SetInt("backlock", 1);
				BackStyleLock.SetActive(false);
			}else if(unlock == 3){
				PlayerPrefs.SetInt("breastlock", 1);
				BreastStyleLock.SetActive(false);
			}else if(unlock == 4){
				PlayerPrefs.SetInt("freelock", 1);
				FreeStyleLock.SetActive(false);
			}
			
			
			Debug.Log ("Ad Finished. Rewarding player...");
			Success.SetActive(true);
			StartCoroutine(hideLater(3f));
			
			
		}else{
			// Skipped or failed videos show the fail popup; hideLater clears both popups after 3
			// s.
			StartCoroutine(hideLater(3f));
			FailPopUp.SetActive(true);
			
		}
		
	}
	
	void VideoAd()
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
	
	public void BtnController ( string btnName  ){
		
		
		switch(btnName){
	
			case "Yes":{
				// Yes starts the video through Invoke and closes the confirm popup.
				Invoke("VideoAd", 0f);
				popus.SetActive(false);
				
			}break;
			
			case "No":{
				popus.SetActive(false);
			}break;
			
			case "ScubaStyleLock":{
				unlock = 1;
				popus.SetActive(true);
				
			}break;
			
			case "BackStrokeLock":{
				unlock = 2;
				popus.SetActive(true);
			}break;
			
			case "BreastStrokeLock":{
				unlock = 3;
				popus.SetActive(true);
			}break;
			
			case "FreeStyleLock":{
				unlock = 4;
				popus.SetActive(true);
			}break;	
			
			case "BackButton":{
				gameObject.SetActive(false);
				SelectMode.SetActive(true);
			}break;
			
		}
		
	}
}
