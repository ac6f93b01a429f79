/*
 * At start, writes a title into this object's Text from LevelSelection_Script.modeSelection and,
 * in FreeStyle mode, the stored style number.
 */
using UnityEngine;
using UnityEngine.UI;

public class showLevelName : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Debug.Log ("Mode Selection :"+LevelSelection_Script.modeSelection);
		if (LevelSelection_Script.modeSelection == "FreeStyle") {

			// Styles 1 to 4 give a stroke name. Any other value, including 0 for a missing key,
			// keeps FreeStyle.
			if(PlayerPrefs.GetInt("style")==1)
			{
				transform.GetComponent<Text> ().text = "ButterFly";
			}else if(PlayerPrefs.GetInt("style")==2)
			{
				transform.GetComponent<Text> ().text = "BackStroke";
			}else if(PlayerPrefs.GetInt("style")==3)
			{
				transform.GetComponent<Text> ().text = "BreastStroke";
			}else if(PlayerPrefs.GetInt("style")==4)
			{
				transform.GetComponent<Text> ().text = "ScobeSwim";
			}
			else
			{
				transform.GetComponent<Text> ().text = "FreeStyle";
			}

		}

		// Any other mode leaves the Text as it was.
		if (LevelSelection_Script.modeSelection == "ChampionShip") {
			transform.GetComponent<Text> ().text = "Champion Ship";
		}
	}
	

}
