using UnityEngine;

public class MissionComplete : MonoBehaviour {

	// The bonus the mission complete panel awards; GuiController.MissionCompleteShow adds it to Reward.
	public static int missionCompleteBonus = 200;
}
