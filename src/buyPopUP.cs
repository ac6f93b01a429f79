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
	/// "Yes" stores the "isBIKE&lt;n&gt;Purchased" flag and takes the price that purchaseBIKEs recorded
	/// in BIKECost from TotalCoins. The balance is not checked here.
	/// </summary>
	public void BtnController(string btnName){
		switch (btnName) {
		case "Yes":		
			PlayerPrefs.SetInt ("isBIKE"+PlayerSelection_Script.BIKEIndex+"Purchased", 1);
			PlayerPrefs.SetInt("TotalCoins",PlayerPrefs.GetInt("TotalCoins")-BIKECost);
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
