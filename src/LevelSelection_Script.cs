using UnityEngine;

public class LevelSelection_Script : MonoBehaviour {

	// The race scene the loading panels load, and the mode chosen for it.
	public static string loadedLevelName = "GamePlay100M";
	public static string modeSelection;

	public GameObject FreeStyle;
	public GameObject Tourni;

	/// <summary>
	/// A distance button stores its race scene; FreeStyle and ChampionShip store the mode and swap
	/// this panel for theirs.
	/// </summary>
	public void BtnController ( string btnName  ){
		
		switch(btnName){
			
			case "GamePlay100M":
			case "GamePlay200M":
			case "GamePlay400M":{
				loadedLevelName = btnName;
			}break;
			
			case "FreeStyle":{
				modeSelection = btnName;
				gameObject.SetActive(false);
				FreeStyle.SetActive(true);
			}break;
			
			case "ChampionShip":{
				modeSelection = btnName;
				gameObject.SetActive(false);
				Tourni.SetActive(true);
			}break;
		}
	}
}
