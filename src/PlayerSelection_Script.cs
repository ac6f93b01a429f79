/*
 * Runs the character selection screen. Next and Previous cycle a static index over the mesh list;
 * Update shows the matching mesh and stamina panel and toggles play or buy from saved purchase
 * flags; showBIKEINFO fills in the text and price. Buying only compares the TotalCoins balance
 * with the price and opens a success or failure popup, passing the cost through buyPopUP.BIKECost.
 * Play shows a loading panel and an interstitial ad, then hands over to the store panel two
 * seconds later. A finished rewarded ad adds 10 to the saved Reward value and briefly shows coin
 * and popup feedback.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class PlayerSelection_Script : MonoBehaviour {
	
	public GameObject maincam;
	public GameObject secondcam;
	
	public GameObject fakeLoading;
	public GameObject buyButton;
	public GameObject playButton;
	public GameObject dogSelection;
	public GameObject buyPopUpSuccess;
	public GameObject buyPopUpFailed;
	public GameObject levelSelection;
	/// <summary>
	/// Static, so the chosen index outlives this screen, and PlayerCycleActive reads it to enable
	/// the matching model. Valid values are 0 to 5, matching the six-entry arrays that Update
	/// indexes.
	/// </summary>
	public static int BIKEIndex=0;
	public GameObject store;
	
	public string animation_name;
	
	public GameObject MyCamera;
	/// <summary>
	/// Placement passed to Advertisement.Show; Awake overwrites any inspector value.
	/// </summary>
	public string zoneId;
	
	public GameObject[] BIKEMeshObjs;
	public GameObject[] Stamina_properties;
	
	public GameObject selectionbikes;
	public GameObject Country_selection;
	public GameObject Menu;
	public GameObject[] flags;
	public GameObject coins;
	
	public Text BIKEPriceDisplayText;
	 public Text headingText;
	 public Text totalScore;
	 public Text infoText; 
	
	
	void Awake()

	{
		// Invoke and WaitForSeconds follow timeScale, so setting it to 1 lets the 1-second and
		// 2-second delays here run at normal rate.
		Time.timeScale = 1f;
	  zoneId = "rewardedVideo";
		Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
		// Preloads an interstitial so the Play button has one to show; the Admob object must be
		// present and active.
		GameObject.Find("Admob").GetComponent<GoogleMobileAdsDemoScript>().RequestInterstitial();
		
		Debug.Log("Reward :"+PlayerPrefs.GetInt("Reward"));
	}


   void OnDisable()
	{
	}


	void OnEnable(){
		
		maincam.SetActive(true);
		secondcam.SetActive(false);
		// Each visit to this screen starts on the free character at index 0, whose info and buttons
		// are shown below; the purchase check is skipped and no hideAdPopups is scheduled.
		BIKEIndex = 0;
		Country_selection.SetActive(false);
		// countryID 1 to 8 lights the flag at index countryID - 1 and hides the rest; any other
		// value leaves the flags untouched. flags needs at least 8 entries.
		if(PlayerPrefs.GetInt("countryID")==1)
		{
		
		flags[0].SetActive(true);
		flags[1].SetActive(false);
		flags[2].SetActive(false);
		flags[3].SetActive(false);
		flags[4].SetActive(false);
		flags[5].SetActive(false);
		flags[6].SetActive(false);
		flags[7].SetActive(false);
		}
		
		else
		
		if(PlayerPrefs.GetInt("countryID")==2)
		{
		
		flags[0].SetActive(false);
		flags[1].SetActive(true);
		flags[2].SetActive(false);
		flags[3].SetActive(false);
		flags[4].SetActive(false);
		flags[5].SetActive(false);
		flags[6].SetActive(false);
		flags[7].SetActive(false);
		}
		
		
		
		else
		
		if(PlayerPrefs.GetInt("countryID")==3)
		{
		
		flags[0].SetActive(false);
		flags[1].SetActive(false);
		flags[2].SetActive(true);
		flags[3].SetActive(false);
		flags[4].SetActive(false);
		flags[5].SetActive(false);
		flags[6].SetActive(false);
		flags[7].SetActive(false);
		}
		
		else
		
		if(PlayerPrefs.GetInt("countryID")==4)
		{
		
		flags[0].SetActive(false);
		flags[1].SetActive(false);
		flags[2].SetActive(false);
		flags[3].SetActive(true);
		flags[4].SetActive(false);
		flags[5].SetActive(false);
		flags[6].SetActive(false);
		flags[7].SetActive(false);
		}
		
		else
		
		if(PlayerPrefs.GetInt("countryID")==5)
		{
		
		flags[0].SetActive(false);
		flags[1].SetActive(false);
		flags[2].SetActive(false);
		flags[3].SetActive(false);
		flags[4].SetActive(true);
		flags[5].SetActive(false);
		flags[6].SetActive(false);
		flags[7].SetActive(false);
		}
		
		else
		
		if(PlayerPrefs.GetInt("countryID")==6)
		{
		
		flags[0].SetActive(false);
		flags[1].SetActive(false);
		flags[2].SetActive(false);
		flags[3].SetActive(false);
		flags[4].SetActive(false);
		flags[5].SetActive(true);
		flags[6].SetActive(false);
		flags[7].SetActive(false);
		}
		
		else
		
		if(PlayerPrefs.GetInt("countryID")==7)
		{
		
		flags[0].SetActive(false);
		flags[1].SetActive(false);
		flags[2].SetActive(false);
		flags[3].SetActive(false);
		flags[4].SetActive(false);
		flags[5].SetActive(false);
		flags[6].SetActive(true);
		flags[7].SetActive(false);
		}
		
		
		else
		
		if(PlayerPrefs.GetInt("countryID")==8)
		{
		
		flags[0].SetActive(false);
		flags[1].SetActive(false);
		flags[2].SetActive(false);
		flags[3].SetActive(false);
		flags[4].SetActive(false);
		flags[5].SetActive(false);
		flags[6].SetActive(false);
		flags[7].SetActive(true);
		}
		
		PlayerPrefs.SetInt("GO1",0);
		PlayerPrefs.SetInt("GO2",0);
		PlayerPrefs.SetInt("GO3",0);
		PlayerPrefs.SetInt("GO4",0);
		PlayerPrefs.SetInt("GO5",0);
		PlayerPrefs.SetInt("GO6",0);
		// dogSelection becomes this screen's own object whatever the inspector held, so the buy
		// popups hide this screen and buyBack restores it.
		dogSelection = this.gameObject;
		
		
		
		if(BIKEIndex==0)
		{
		
		   showBIKEINFO();
		   return;
			
		}
		
		
		if(PlayerPrefs.GetInt("isBIKE"+BIKEIndex+"Purchased", 0) == 1)
		{
			//Player is selected, play button is displayed and buy button is hidden
			playButton.SetActive(true);
			buyButton.SetActive(false);
			selectionbikes.SetActive(true);
			
			
		}
		else
		
		{
			
			//Buy bike and hide play button
			buyButton.SetActive(true);
			playButton.SetActive(false);
			selectionbikes.SetActive(true);
		}

 Invoke("hideAdPopups",0.3f);
				
}

	
	
	/// <summary>
	/// Hides the two ad popups by zero scale rather than SetActive(false). GameObject.Find only
	/// returns active objects, and ShowAdWhenReady and AdCallbackhanler look these popups up by
	/// name.
	/// </summary>
	void hideAdPopups()
	
	{
		
		GameObject.Find("failvideo").GetComponent<RectTransform>().localScale= new Vector2(0,0);
		GameObject.Find("congo").GetComponent<RectTransform>().localScale= new Vector2(0,0);
		
	
	}
	/// <summary>
	/// Runs every frame: it keeps the country panel hidden, refreshes the balance from Reward, and
	/// reapplies the mesh, stamina panel and button state for the current index. Because of this,
	/// Next and Previous only need to change BIKEIndex.
	/// </summary>
	void Update(){
   
	Debug.Log("PlayerSelection_Script :"+BIKEIndex);
		
		Country_selection.SetActive(false);
		
		totalScore.text=PlayerPrefs.GetInt("Reward")+string.Empty;
		
		// Escape closes the screen, and with this object inactive Update stops running.
		if (Input.GetKeyUp(KeyCode.Escape))
		{
		this.gameObject.SetActive(false);
		}
		
		// BIKEMeshObjs and Stamina_properties must each hold at least six entries; an index
		// outside 0 to 5 changes neither.
		if(BIKEIndex==0)
		
		{
			
		BIKEMeshObjs[0].SetActive(true);
		BIKEMeshObjs[1].SetActive(false);
		BIKEMeshObjs[2].SetActive(false);
		BIKEMeshObjs[3].SetActive(false);
		BIKEMeshObjs[4].SetActive(false);
		BIKEMeshObjs[5].SetActive(false);
		
		
		Stamina_properties[0].SetActive(true);
		Stamina_properties[1].SetActive(false);
		Stamina_properties[2].SetActive(false);
		Stamina_properties[3].SetActive(false);
		Stamina_properties[4].SetActive(false);
		Stamina_properties[5].SetActive(false);
		
		}
		
		else
		
		if(BIKEIndex==1)
		
		{
			
		BIKEMeshObjs[1].SetActive(true);
		BIKEMeshObjs[2].SetActive(false);
		BIKEMeshObjs[3].SetActive(false);
		BIKEMeshObjs[0].SetActive(false);
		
		BIKEMeshObjs[4].SetActive(false);
		BIKEMeshObjs[5].SetActive(false);
		
		
		Stamina_properties[0].SetActive(false);
		Stamina_properties[1].SetActive(true);
		Stamina_properties[2].SetActive(false);
		Stamina_properties[3].SetActive(false);
		Stamina_properties[4].SetActive(false);
		Stamina_properties[5].SetActive(false);
		
		}
		
		else
		
		if(BIKEIndex==2)
		
		{
			
		BIKEMeshObjs[2].SetActive(true);
		BIKEMeshObjs[3].SetActive(false);
		BIKEMeshObjs[1].SetActive(false);
		BIKEMeshObjs[0].SetActive(false);
		
		BIKEMeshObjs[4].SetActive(false);
		BIKEMeshObjs[5].SetActive(false);
		
		Stamina_properties[0].SetActive(false);
		Stamina_properties[1].SetActive(false);
		Stamina_properties[2].SetActive(true);
		Stamina_properties[3].SetActive(false);
		Stamina_properties[4].SetActive(false);
		Stamina_properties[5].SetActive(false);
		
		}
		else
		
		if(BIKEIndex==3)
		
		{
			
		BIKEMeshObjs[3].SetActive(true);
		BIKEMeshObjs[2].SetActive(false);
		BIKEMeshObjs[1].SetActive(false);
		BIKEMeshObjs[0].SetActive(false);
		
		BIKEMeshObjs[4].SetActive(false);
		BIKEMeshObjs[5].SetActive(false);
		
		Stamina_properties[0].SetActive(false);
		Stamina_properties[1].SetActive(false);
		Stamina_properties[2].SetActive(false);
		Stamina_properties[3].SetActive(true);
		Stamina_properties[4].SetActive(false);
		Stamina_properties[5].SetActive(false);
		
		}
		
		
		else
		
		if(BIKEIndex==4)
		
		{
			
		BIKEMeshObjs[4].SetActive(true);
		BIKEMeshObjs[2].SetActive(false);
		BIKEMeshObjs[1].SetActive(false);
		BIKEMeshObjs[0].SetActive(false);
		BIKEMeshObjs[3].SetActive(false);
		BIKEMeshObjs[5].SetActive(false);
		
		Stamina_properties[0].SetActive(false);
		Stamina_properties[1].SetActive(false);
		Stamina_properties[2].SetActive(false);
		Stamina_properties[4].SetActive(true);
		Stamina_properties[3].SetActive(false);
		Stamina_properties[5].SetActive(false);
		
		}
		
		else
		
		if(BIKEIndex==5)
		
		{
			
		BIKEMeshObjs[5].SetActive(true);
		BIKEMeshObjs[2].SetActive(false);
		BIKEMeshObjs[1].SetActive(false);
		BIKEMeshObjs[0].SetActive(false);
		BIKEMeshObjs[4].SetActive(false);
		BIKEMeshObjs[3].SetActive(false);
		
		Stamina_properties[0].SetActive(false);
		Stamina_properties[1].SetActive(false);
		Stamina_properties[2].SetActive(false);
		Stamina_properties[5].SetActive(true);
		Stamina_properties[4].SetActive(false);
		Stamina_properties[3].SetActive(false);
		}
		
		
			
	  	// Index 0 is skipped here because it is free, and its buttons come from showBIKEINFO.
	  	// GetInt without a default returns 0 for a missing key, so a character never bought counts
	  	// as not purchased.
	  	if(BIKEIndex>0)
		  {
			if(PlayerPrefs.GetInt("isBIKE"+BIKEIndex+"Purchased") == 1)
			{
				playButton.SetActive(true);
				buyButton.SetActive(false);
			}
			else
			{
				playButton.SetActive(false);
				buyButton.SetActive(true);
			}
			
		  }
		
}
	
	/// <summary>
	/// Called from UI buttons with a string name; unknown names do nothing, and WatchVedio does
	/// nothing either.
	/// </summary>
	public void BtnController(string btnName)
	
	{
		switch(btnName)
	
	{
		case "Next":
	
			showNextBIKE();
		break;
		
		case "Previous":
	
			showPreviousBIKE();
		break;
		
		case "Play":
		
		fakeLoading.SetActive(true);
		
		// The 2-second delay covers the loading panel while the interstitial shows, and a fresh
		// interstitial is requested right after showing.
		Invoke("PlayButton",2.0f);
           
            GameObject.Find("Admob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
			GameObject.Find("Admob").GetComponent<GoogleMobileAdsDemoScript>().RequestInterstitial();
			

		break;	
		
		
		
		case "Buy":
		
		purchaseBIKEs();
	
		break;
		
		case "WatchVedio":
		
		break;
		
		case "buyBack":
		buyPopUpFailed.SetActive(false);
		dogSelection.SetActive(true);
		
		selectionbikes.SetActive(true);
		
		break;
		
		case "Back":
			// Deactivating this object first stops Update, which would otherwise hide
			// Country_selection again on the next frame.
			this.gameObject.SetActive(false);
			selectionbikes.SetActive(false);
			Country_selection.SetActive(true);
			
			
			break;
			
	
	}//end switch

}


	
	/// <summary>
	/// Hands over from the loading panel to the store and closes this screen.
	/// </summary>
	void PlayButton()
	
	{
	
	        fakeLoading.SetActive(false);
			this.store.SetActive(true);
			selectionbikes.SetActive(false);
			this.gameObject.SetActive(false);
	
	
	}
	
  void showNextBIKE()
	
	{  
	
		// Wraps past the end: with six meshes, index 5 goes to 0. Only the new mesh is enabled
		// here, and Update hides the others on the next frame.
		BIKEIndex=BIKEIndex+1;
	
	  if(BIKEIndex > BIKEMeshObjs.Length - 1)
	
		
		{
			BIKEIndex =0;
		}
		
		BIKEMeshObjs[BIKEIndex].SetActive(true);
		
		showBIKEINFO();
	}
	
	
	void showPreviousBIKE()
	
	{
	
		// Wraps below zero to the last index, e.g. from 0 to 5 with six meshes.
		BIKEIndex=BIKEIndex-1;
	
	  if( BIKEIndex < 0)
	
		{
			BIKEIndex = BIKEMeshObjs.Length-1;
		}
		
		BIKEMeshObjs[BIKEIndex].SetActive(true);
		
		showBIKEINFO();
	}
	
	/// <summary>
	/// Index 0 is free and always playable. Indices 1 to 5 show the same price that purchaseBIKEs
	/// requires and choose play or buy from the isBIKE&lt;n&gt;Purchased flag; any other index
	/// changes nothing.
	/// </summary>
	void showBIKEINFO(){

switch (BIKEIndex){
		
		case 0:
		animation_name="dog1";
		infoText.text = "Slow";
		BIKEPriceDisplayText.text="Price :   Free ";
		playButton.SetActive(true);
		buyButton.SetActive(false);
		
		
		break;
	
		case 1:
		animation_name="dog2";
		infoText.text=" Moderate";
		BIKEPriceDisplayText.text="Price: 1000$ ";
		
		if(PlayerPrefs.GetInt("isBIKE"+BIKEIndex+"Purchased", 0) == 1)
		{
			playButton.SetActive(true);
			buyButton.SetActive(false);
		}
		
		else
		{
			
			buyButton.SetActive(true);
			playButton.SetActive(false);
		}
		
		
		break;


		case 2:
		animation_name="dog3";
		infoText.text="Fast";
	    BIKEPriceDisplayText.text="Price: 3000$ ";
		
		
		if(PlayerPrefs.GetInt("isBIKE"+BIKEIndex+"Purchased", 0) == 1)
		{
			playButton.SetActive(true);
			buyButton.SetActive(false);
		}
		
		else
		{
			
			buyButton.SetActive(true);
			playButton.SetActive(false);
		}
		
		
		break;


		case 3:
		animation_name="dog4";
		infoText.text="Faster";
		BIKEPriceDisplayText.text="Price: 5000$ ";
		
		
		if(PlayerPrefs.GetInt("isBIKE"+BIKEIndex+"Purchased", 0) == 1)
		{
			playButton.SetActive(true);
			buyButton.SetActive(false);
		}
		
		else
		{
			
			buyButton.SetActive(true);
			playButton.SetActive(false);
		}
		break;
		
		
		case 4:
		animation_name="dog5";
		infoText.text="Faster";
		BIKEPriceDisplayText.text="Price: 6000$ ";
		
		if(PlayerPrefs.GetInt("isBIKE"+BIKEIndex+"Purchased", 0) == 1)
		{
			playButton.SetActive(true);
			buyButton.SetActive(false);
		}
		
		else
		{
			
			buyButton.SetActive(true);
			playButton.SetActive(false);
		}
		
		break;
		
		case 5:
		animation_name="dog6";
		infoText.text="Fastest";
		BIKEPriceDisplayText.text="Price: 7000$ ";
		
		
		if(PlayerPrefs.GetInt("isBIKE"+BIKEIndex+"Purchased", 0) == 1)
		{
			playButton.SetActive(true);
			buyButton.SetActive(false);
		}
		
		else
		{
			
			buyButton.SetActive(true);
			playButton.SetActive(false);
		}
		
		
		break;

	                  
	    
   }//end switch
        
 }
	
/// <summary>
/// Compares TotalCoins with the price, where an equal balance is enough, stores the price in
/// buyPopUP.BIKECost and opens the success popup. This method writes no PlayerPrefs itself. Too few
/// coins opens the failure popup, and either way this screen is hidden. Index 0 has no case.
/// </summary>
void purchaseBIKEs()
	
		{
		
		switch (BIKEIndex){
		
		
		
		case 1:
		
												
		if (PlayerPrefs.GetInt("TotalCoins") >= 1000){
		
			 buyPopUP.BIKECost = 1000;
			 buyPopUpSuccess.SetActive(true);
				
				dogSelection.SetActive(false);
		}
									else
			{
			
		buyPopUpFailed.SetActive(true);
		dogSelection.SetActive(false);
			}
		
		
		break;
		
		
		
		case 2:
												
		if (PlayerPrefs.GetInt("TotalCoins") >= 3000){
	
			 buyPopUP.BIKECost = 3000;
				buyPopUpSuccess.SetActive(true);
				dogSelection.SetActive(false);
		}
				
					else
			{
			
		buyPopUpFailed.SetActive(true);
		dogSelection.SetActive(false);
		
			}
		
		break;
		
		
		case 3:
											
		if (PlayerPrefs.GetInt("TotalCoins") >= 5000){
		
			 buyPopUP.BIKECost = 5000;
				buyPopUpSuccess.SetActive(true);
				dogSelection.SetActive(false);
		}
					else
			{
			buyPopUpFailed.SetActive(true);
			dogSelection.SetActive(false);
			
			}
		
		
		break;
		
		
		case 4:
												
		if (PlayerPrefs.GetInt("TotalCoins") >= 6000){
		
			 buyPopUP.BIKECost = 6000;
				buyPopUpSuccess.SetActive(true);
				dogSelection.SetActive(false);
		}
					else
			{
			
			buyPopUpFailed.SetActive(true);
			dogSelection.SetActive(false);
			}
		
		break;
		
		
		
		case 5:
												
		if (PlayerPrefs.GetInt("TotalCoins") >= 7000){
		
			 buyPopUP.BIKECost = 7000;
				buyPopUpSuccess.SetActive(true);
				dogSelection.SetActive(false);
		}
					else
			{
			buyPopUpFailed.SetActive(true);
			dogSelection.SetActive(false);
			
		}
		
		
		break;
		
	                  
	    }//end switch
        
        return;
		
}	

/// <summary>
/// Starts a rewarded ad attempt with AdCallbackhanler as the result handler.
/// </summary>
public void ShowAd()
{
	ShowOptions options = new ShowOptions();
		options.resultCallback = AdCallbackhanler;
		StartCoroutine(ShowAdWhenReady (options) );
}

void hideCoins()
{
	coins.SetActive(false);
  
}

/// <summary>
/// Shows the coin effect for one second, then hideCoins turns it off.
/// </summary>
void CoinSpawner()
{
	coins.SetActive(true);
	Invoke("hideCoins",1.0f);
}


/// <summary>
/// Only a finished ad pays, raising Reward by 10, e.g. from 40 to 50. Skipped or failed results
/// fall through with no reward.
/// </summary>
void AdCallbackhanler(ShowResult result)
{
	
	switch (result)
	
	{
		
		case ShowResult.Finished:
		Debug.Log("Ad Finished. Rewarding player...");
		PlayerPrefs.SetInt("Reward",(PlayerPrefs.GetInt("Reward")+10));
		Invoke("CoinSpawner",0.0f);
		
		  // congo is found by name, so it must be active. It is shown at scale 1 and shrunk again
		  // after a second.
		  if(GameObject.Find("congo"))
		                              {
										 GameObject.Find("congo").transform.localScale = new Vector2(1, 1);
										 StartCoroutine(hideLater(GameObject.Find("congo")));
										  }

		break;
		
		
	}
}

 

	/// <summary>
	/// Waits one scaled second, then hides obj by zero scale; the Vector2 converts to a Vector3
	/// with a z of 0.
	/// </summary>
	IEnumerator hideLater(GameObject obj) 
	{
	yield return new WaitForSeconds(1.0f);

 obj.transform.localScale = new Vector2(0, 0);

	
		} 
	

IEnumerator ShowAdWhenReady (ShowOptions options) 
	{
		
		// If no ad is ready, the failvideo popup flashes for a second in place of the ad.
		if(Advertisement.IsReady()) 
		{

			Advertisement.Show(zoneId, options);
			
		}else{

			if(GameObject.Find("failvideo"))
		    {
			   GameObject.Find("failvideo").transform.localScale = new Vector2(1, 1);
				
				StartCoroutine(hideLater(GameObject.Find("failvideo")));

			}

		}

		// Afterwards the coroutine waits a frame at a time until an ad is ready, then ends without
		// showing one.
		while (!Advertisement.IsReady()) 
		{

		yield return null;

		}
	}

}
