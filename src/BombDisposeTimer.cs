using UnityEngine;

public class BombDisposeTimer : MonoBehaviour {

	public static float activationTime;
	public float seconds = 60f;

	void Start () {
		activationTime = seconds;
	}

	void Update () {
		// The race clock runs from "GO" until the race is won or lost, and stops at 0.
		if (Start_timer.padle_anim && !GuiController.missionComplete && !GuiController.gameOver) {
			activationTime = Mathf.Max (activationTime - Time.deltaTime, 0f);
		}
	}
}
