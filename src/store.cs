/*
 * Runs a shop for glasses, footwear and caps. Update rewrites every price or Purchased label from
 * PlayerPrefs each frame. storeButtons buys the first item of a group from the Reward balance, or
 * toggles its equip flag once owned. ShowAd plays a rewarded video that grants the first item of
 * the group whose purchase last failed. Ownership is kept in string keys set to "purchased", equip
 * state in int keys, and the last failed group in storeButton. Popups open and close by setting
 * the localScale of objects found by name.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class store : MonoBehaviour {

	public GameObject modeSelection;
	public GameObject playerSelection;
	public GameObject showcase;
	public GameObject glassesPanel;
	public GameObject footwearPanel;
	public GameObject capPanel;
	public Text[] glassesText;
	public Text[] footwearText;
	public Text[] capText;
	public Text[] equipedText;

	// Use this for initialization
	void Start () {
		// Cleared so an ad reward only grants an item whose purchase failed during this visit.
		PlayerPrefs.SetString ("storeButton", string.Empty);
		// The second argument of Advertisement.Initialize turns test mode off.
		Advertisement.Initialize ("YOUR_ADS_GAME_ID", false);
	}
	
	// Update is called once per frame
	void Update () {
		Debug.Log ("glasses1Equiped :" + PlayerPrefs.GetInt ("glasses1Equiped"));
		// The shown prices for the first items must match what storeButtons charges: 300, 350 and
		// 150.
		if (PlayerPrefs.GetString ("glasses1") == "purchased") {
			glassesText [0].text = "Purchased";
			// A flag of 0 reads as Equiped, and that is also the value of a missing key. So a
			// fresh purchase shows Equiped, and toggling to 1 shows UnEquiped.
			if(PlayerPrefs.GetInt("glasses1Equiped")==0)
				equipedText [0].text = "Equiped";
			else
				equipedText [0].text = "UnEquiped";
		} else {
			glassesText [0].text = 300.ToString()+"$";
		}
		// Items 2 and 3 only show a price or Purchased, because storeButtons has no case for them.
		if (PlayerPrefs.GetString ("glasses2") == "purchased") {
			glassesText [1].text = "Purchased";
		} else {
			glassesText [1].text = 500.ToString()+"$";
		}
		if (PlayerPrefs.GetString ("glasses3") == "purchased") {
			glassesText [2].text = "Purchased";
		} else {
			glassesText [2].text = 650.ToString()+"$";
		}

		//-----------------Footwear-------------------

		if (PlayerPrefs.GetString ("footwear1") == "purchased") {
			footwearText [0].text = "Purchased";
			// equipedText uses index 0 for glasses, 1 for footwear and 2 for cap.
			if(PlayerPrefs.GetInt("footwear1Equiped")==0)
				equipedText [1].text = "Equiped";
			else
				equipedText [1].text = "UnEquiped";
		} else {
			footwearText [0].text = 350.ToString()+"$";
		}
		if (PlayerPrefs.GetString ("footwear2") == "purchased") {
			footwearText [1].text = "Purchased";
		} else {
			footwearText [1].text = 550.ToString()+"$";
		}
		if (PlayerPrefs.GetString ("footwear3") == "purchased") {
			footwearText [2].text = "Purchased";
		} else {
			footwearText [2].text = 700.ToString()+"$";
		}

		//--------------- Cap -----------------------

		if (PlayerPrefs.GetString ("cap1") == "purchased") {
			capText [0].text = "Purchased";
			if(PlayerPrefs.GetInt("cap1Equiped")==0)
				equipedText [2].text = "Equiped";
			else
				equipedText [2].text = "UnEquiped";
		} else {
			capText [0].text = 150.ToString()+"$";
		}
		if (PlayerPrefs.GetString ("cap2") == "purchased") {
			capText [1].text = "Purchased";
		} else {
			capText [1].text = 220.ToString()+"$";
		}
		if (PlayerPrefs.GetString ("cap3") == "purchased") {
			capText [2].text = "Purchased";
		} else {
			capText [2].text = 290.ToString()+"$";
		}
	}

	/// <summary>
	/// Hides all three popups at once by scaling them to zero. It is the delayed close used after
	/// each message.
	/// </summary>
	void sorryCongoOff()
	{
		GameObject.Find ("sorryCongo").transform.localScale = new Vector2 (0f, 0f);
		GameObject.Find ("noVideo").transform.localScale = new Vector2 (0f, 0f);
		GameObject.Find ("getCash").transform.localScale = new Vector2 (0f, 0f);
	}
	public void Next()
	{
		// Swaps this panel for mode selection, while Back returns to player selection and its
		// showcase.
		this.gameObject.SetActive (false);
		modeSelection.SetActive (true);
	}

	public void Back()
	{
		this.gameObject.SetActive (false);
		playerSelection.SetActive(true);
		showcase.SetActive (true);
	}

	public void glasses()
	{
		// Each of the three tab methods leaves exactly one item panel active.
		footwearPanel.SetActive (false);
		capPanel.SetActive (false);
		glassesPanel.SetActive (true);
	}
	public void footwears()
	{
		glassesPanel.SetActive (false);
		capPanel.SetActive(false);
		footwearPanel.SetActive (true);
	}
	public void caps()
	{
		glassesPanel.SetActive (false);
		capPanel.SetActive(true);
		footwearPanel.SetActive (false);
	}

	/// <summary>
	/// Only a Finished result grants anything. The grant is the first item of the group saved in
	/// storeButton. If storeButton is empty, the congratulation still appears but no item is given.
	/// </summary>
	void CashAwarded(ShowResult result){
		if (result == ShowResult.Finished) {
			Debug.Log ("Ad Finished. Rewarding player...");
			if(PlayerPrefs.GetString("storeButton")=="glasses")
			{
				PlayerPrefs.SetString ("glasses1","purchased");
			}
			else if(PlayerPrefs.GetString("storeButton")=="footwear")
			{				
				PlayerPrefs.SetString ("footwear1","purchased");
			}				
			else if(PlayerPrefs.GetString("storeButton")=="cap")
			{				
				// Owning cap1 also makes playerSkinChanger pick skin[1] on Awake.
				PlayerPrefs.SetString ("cap1","purchased");
			}

			GameObject.Find ("sorryCongo").transform.localScale = new Vector2 (1f, 1f);
			GameObject.Find ("mainText").GetComponent<Text> ().text = "Congratulations!";
			GameObject.Find ("discription").GetComponent<Text> ().text = "Achievement successful!";
			Invoke ("sorryCongoOff", 2f);
		}
	}
	/// <summary>
	/// Plays the rewardedVideo placement with CashAwarded as its callback if an ad is ready. If
	/// none is ready, it swaps the get-cash offer for the no-video popup and closes it after two
	/// seconds.
	/// </summary>
	public void ShowAd(){

		ShowOptions options = new ShowOptions ();
		options.resultCallback = CashAwarded;

		if (Advertisement.IsReady ()) {
			Advertisement.Show ("rewardedVideo", options);
		} else {
			GameObject.Find ("getCash").transform.localScale = new Vector2 (0f, 0f);
			GameObject.Find ("noVideo").transform.localScale = new Vector2 (1f, 1f);
			Invoke ("sorryCongoOff", 2f);
		}
	}

	/// <summary>
	/// Each case covers the first item of one group. If the item is not owned and Reward covers the
	/// price, it pays, marks the item purchased and shows Congratulations. If Reward falls short,
	/// it shows Sorry, saves the group for the ad reward and reveals getCash. If the item is owned,
	/// it flips the equip flag.
	/// </summary>
	public void storeButtons(string btn)
	{
		
		switch (btn) {
		case "glasses1":			
			if(PlayerPrefs.GetString("glasses1")!="purchased")
			{	
				// A balance exactly equal to the price is enough: Reward 300 buys glasses1 and
				// leaves 0, while 299 shows Sorry.
				if(PlayerPrefs.GetInt("Reward")>=300)
				{
					PlayerPrefs.SetInt ("Reward", PlayerPrefs.GetInt ("Reward") - 300);
					PlayerPrefs.SetString ("glasses1","purchased");
					
					GameObject.Find ("sorryCongo").transform.localScale = new Vector2 (1f, 1f);
					GameObject.Find ("mainText").GetComponent<Text> ().text = "Congratulations!";
					GameObject.Find ("discription").GetComponent<Text> ().text = "Achievement successful!";
					Invoke ("sorryCongoOff", 2f);
				}
				else
				{
					GameObject.Find ("sorryCongo").transform.localScale = new Vector2 (1f, 1f);
					GameObject.Find ("mainText").GetComponent<Text> ().text = "Sorry!";
					GameObject.Find ("discription").GetComponent<Text> ().text = "Insufficient cash!";
					// Saved so that a finished rewarded video grants glasses1.
					PlayerPrefs.SetString ("storeButton", "glasses");
					// No timer closes this popup; it stays until a later call schedules
					// sorryCongoOff.
					GameObject.Find ("getCash").transform.localScale = new Vector2 (0.75f, 0.75f);
				}
			}
			else
			{
				// A missing key reads as 0, so the first toggle after buying stores 1, which
				// Update shows as UnEquiped.
				if(PlayerPrefs.GetInt("glasses1Equiped")==0)
				{
					PlayerPrefs.SetInt("glasses1Equiped",1);
				}
				else
				{
					PlayerPrefs.SetInt("glasses1Equiped",0);
				}

			}
			break;
		// Same flow as glasses1 at a price of 350, saving footwear for the ad reward.
		case "footwear1":			
			if(PlayerPrefs.GetString("footwear1")!="purchased")
			{	
				if(PlayerPrefs.GetInt("Reward")>=350)
				{
					PlayerPrefs.SetInt ("Reward", PlayerPrefs.GetInt ("Reward") - 350);
					PlayerPrefs.SetString ("footwear1","purchased");
					
					GameObject.Find ("sorryCongo").transform.localScale = new Vector2 (1f, 1f);
					GameObject.Find ("mainText").GetComponent<Text> ().text = "Congratulations!";
					GameObject.Find ("discription").GetComponent<Text> ().text = "Achievement successful!";
					Invoke ("sorryCongoOff", 2f);
				}
				else
				{
					GameObject.Find ("sorryCongo").transform.localScale = new Vector2 (1f, 1f);
					GameObject.Find ("mainText").GetComponent<Text> ().text = "Sorry!";
					GameObject.Find ("discription").GetComponent<Text> ().text = "Insufficient cash!";
					PlayerPrefs.SetString ("storeButton", "footwear");
					GameObject.Find ("getCash").transform.localScale = new Vector2 (0.75f, 0.75f);

				}
			}
			else
			{
				if(PlayerPrefs.GetInt("footwear1Equiped")==0)
				{
					PlayerPrefs.SetInt("footwear1Equiped",1);
				}
				else
				{
					PlayerPrefs.SetInt("footwear1Equiped",0);
				}

			}
			break;

		// Same flow at a price of 150, saving cap for the ad reward.
		case "cap1":			
			if(PlayerPrefs.GetString("cap1")!="purchased")
			{	
				if(PlayerPrefs.GetInt("Reward")>=150)
				{
					PlayerPrefs.SetInt ("Reward", PlayerPrefs.GetInt ("Reward") - 150);
					PlayerPrefs.SetString ("cap1","purchased");
					
					GameObject.Find ("sorryCongo").transform.localScale = new Vector2 (1f, 1f);
					GameObject.Find ("mainText").GetComponent<Text> ().text = "Congratulations!";
					GameObject.Find ("discription").GetComponent<Text> ().text = "Achievement successful!";
					Invoke ("sorryCongoOff", 2f);
				}
				else
				{
					GameObject.Find ("sorryCongo").transform.localScale = new Vector2 (1f, 1f);
					GameObject.Find ("mainText").GetComponent<Text> ().text = "Sorry!";
					GameObject.Find ("discription").GetComponent<Text> ().text = "Insufficient cash!";
					PlayerPrefs.SetString ("storeButton", "cap");
					GameObject.Find ("getCash").transform.localScale = new Vector2 (0.75f, 0.75f);							
				}
			}
			else
			{
				if(PlayerPrefs.GetInt("cap1Equiped")==0)
				{
					PlayerPrefs.SetInt("cap1Equiped",1);
				}
				else
				{
					PlayerPrefs.SetInt("cap1Equiped",0);
				}

			}
			break;

		}

	}
		
}
