using UnityEngine;
using UnityEngine.UI;

public class buyPopUP : MonoBehaviour {

	public static int BIKECost;
	public GameObject dogSelection;
	public Text dogPriceText;

	// Use this for initialization
	void Start () {
	
	}
	/// <summary>
	/// "Yes" stores the "isBIKE&lt;n&gt;Purchased" flag and takes the bike's price from TotalCoins:
	/// 1000, 3000, 5000 or 10000 for index 1 to 4. Other indices cost nothing, and the balance is
	/// not checked here.
	/// </summary>
	public void BtnController(string btnName){
		switch (btnName) {
		case "Yes":		
			PlayerPrefs.SetInt ("isBIKE"+PlayerSelection_Script.BIKEIndex+"Purchased", 1);
			if(PlayerSelection_Script.BIKEIndex==1)
			{
				PlayerPrefs.SetInt("TotalCoins",PlayerPrefs.GetInt("TotalCoins")-1000);
			}else if(PlayerSelection_Script.BIKEIndex==2)
			{
				PlayerPrefs.SetInt("TotalCoins",PlayerPrefs.GetInt("TotalCoins")-3000);
			}else if(PlayerSelection_Script.BIKEIndex==3)
			{
				PlayerPrefs.SetInt("TotalCoins",PlayerPrefs.GetInt("TotalCoins")-5000);
			}
			else if(PlayerSelection_Script.BIKEIndex==4)
			{
				PlayerPrefs.SetInt("TotalCoins",PlayerPrefs.GetInt("TotalCoins")-10000);
			}
			Debug.Log("Yes :"+PlayerSelection_Script.BIKEIndex);
			dogSelection.SetActive (true);
			this.gameObject.SetActive (false);
			break;
		case "No":
			dogSelection.SetActive (true);
			this.gameObject.SetActive (false);
			break;
		}
	}
}
