/*
 * Turns on the PlayerCycle entry whose index matches the static BIKEIndex from selection.
 */
using UnityEngine;

public class PlayerCycleActive : MonoBehaviour {
public GameObject[] PlayerCycle;

	void Awake () {
	
	Debug.Log(PlayerSelection_Script.BIKEIndex);
		PlayerCycle[PlayerSelection_Script.BIKEIndex].SetActive(true);

	
	}
	
	} 
