/*
 * In championship mode, records in preferences which opponent to remove after each won round, and
 * hides every opponent already recorded. Winning round 2, 3, 4 or 5 sets "Cycle 2", "Cycle 4",
 * "Cycle 3" or "Cycle 5" to 1, which deactivates Dalmatian, dog1, Chart or Dobermann respectively.
 */
using UnityEngine;

public class Knockout_Cycle : MonoBehaviour {
	
	public static int Counter;
	
	public bool Knockout;
	
	public GameObject Dalmatian;
	public GameObject dog1;
	public GameObject Chart;
	public GameObject Dobermann;
	public GameObject Dobermann1;
	GameObject Dogplayer;
	
	// Use this for initialization
	void Start () 
	{
		Knockout = false;
		Counter = 0;
		Dogplayer = GameObject.FindGameObjectWithTag ("Player");
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(LevelSelection_Script.modeSelection == "ChampionShip")
		{
			// This runs every frame while missionComplete is true, so the same value is written
			// again each frame.
			if(PlayerPrefs.GetInt ("round")==2)
			{
				if(GuiController.missionComplete)
				{
					PlayerPrefs.SetInt("Cycle 2", 1);
				}
				
			}
			
			if(PlayerPrefs.GetInt ("round")==3)
			{
				if(GuiController.missionComplete)
				{
					PlayerPrefs.SetInt("Cycle 4", 1);
				}
				
			}
			
			if(PlayerPrefs.GetInt ("round")==4)
			{
				if(GuiController.missionComplete)
				{
					PlayerPrefs.SetInt("Cycle 3", 1);
				}
				
			}
			
			if(PlayerPrefs.GetInt ("round")==5)
			{
				if(GuiController.missionComplete)
				{
					PlayerPrefs.SetInt("Cycle 5", 1);
				}
				
			}
		
			// The flags persist across scenes, so an opponent once removed stays hidden in every
			// later championship race.
			if(PlayerPrefs.GetInt ("Cycle 2")==1)
			{
				
				Dalmatian.SetActive(false);
			}
			
			if(PlayerPrefs.GetInt ("Cycle 4")==1)
			{
				
				dog1.SetActive(false);
			}
			
			if(PlayerPrefs.GetInt ("Cycle 3")==1)
			{
				
				Chart.SetActive(false);
			}
			
			if(PlayerPrefs.GetInt ("Cycle 5")==1)
			{
				
				Dobermann.SetActive(false);
			}
		}
	}
	
	
}
