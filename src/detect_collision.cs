/*
 * Adds a lap when a Player-tagged collider enters this trigger, unless the mission is complete or
 * the game is over.
 */
using UnityEngine;

public class detect_collision : MonoBehaviour {

	void OnTriggerEnter(Collider col)
	{
		if(col.transform.tag == "Player")
		{
			if(!GuiController.missionComplete && !GuiController.gameOver)
			{
				LapSystem.Lnum ++ ;
			}			
		}
	}
}
