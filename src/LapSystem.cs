/*
 * Counts laps at a trigger line and decides the race result. Every collider entering the trigger
 * bumps the shared Knockout_Cycle.Counter, but only player-tagged entries advance the static lap
 * number Lnum. When the player reaches the lap target GuiController.rand, the crossing count gives
 * a finishing position and sets GuiController.missionComplete or gameOver according to the
 * selected mode. Update refreshes the lap text, shuts the trigger once a result is set, and ends
 * the race if crossings run too high.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class LapSystem : MonoBehaviour {

	public Text Lapcounter;
	/// <summary>
	/// Static, so it outlives a scene reload; Start resets it, PlayerPosition and the shared
	/// counter each time the scene starts.
	/// </summary>
	public static int Lnum = 0;
    
    public static int PlayerPosition = 0;
   
    // Use this for initialization
	void Start () {
        Lnum = 0;
        PlayerPosition = 0;
        Knockout_Cycle.Counter = 0;
        Lapcounter.text=GuiController.rand+ "";	
	}

    void OnTriggerEnter(Collider col)
    {

        // Counts every entering collider, rivals included, before any check, so the player's own
        // crossing is part of the tally used below.
        Knockout_Cycle.Counter = Knockout_Cycle.Counter + 1;

        if (col.transform.tag == "Player" && GuiController.missionComplete == false && GuiController.gameOver == false)
        {
            Lnum = Lnum + 1;
        }

        if (LevelSelection_Script.modeSelection == "ChampionShip" )
        {
            Debug.Log("GuiController.rand :" + GuiController.rand + "Lnum :" + Lnum);
              if (GuiController.rand == Lnum)
              {
                  if (col.gameObject.name.Contains("Player"))
                  {
                      // A knocked-out rival no longer races, so each lap counts the racers left.
                      int racers = FindObjectsOfType<AIAnimator>().Length + 1;

                      // This equals racers*(Lnum-1)+1; with six racers on lap 3 the player wins
                      // only as the 13th crossing.
                      if (Knockout_Cycle.Counter == (((racers - 1) * (Lnum - 1)) + Lnum))
                      {
                          GuiController.missionComplete = true;
                      }
                      else
                      {
                          GuiController.gameOver = true;
                      }

                      if (Lnum > 1)
                      {
                          // Subtracts one crossing per racer per completed lap; with six racers,
                          // lap 3 with Counter 14 gives position 2.
                          PlayerPosition = Knockout_Cycle.Counter - (racers * (Lnum - 1));
                      }
                      else
                      {
                          PlayerPosition = Knockout_Cycle.Counter;
                      }
                      
                  }

            }
            
        }

       
        if (LevelSelection_Script.modeSelection == "FreeStyle" && GuiController.rand == Lnum && col.gameObject.name.Contains("Player"))
        {
            if (Lnum > 1)
            {
                // Assumes six crossings per finished lap; with Lnum 2 and Counter 10 this gives 4,
                // outside the top three, so the game ends.
                PlayerPosition = Knockout_Cycle.Counter - (6 * (Lnum - 1));
            }
            else
            {
                PlayerPosition = Knockout_Cycle.Counter;
            }

            if (Lnum == GuiController.rand)
            {
                if (PlayerPosition > 0 && PlayerPosition <= 3)
                {
                    GuiController.missionComplete = true;
                }
                else
                {
                    Debug.Log("Na My Game Over");
                    GuiController.gameOver = true;
                }
            }

          
           
        }

       
      
        
    }

	
	// Update is called once per frame
	void Update () {

        if (GuiController.gameOver == true || GuiController.missionComplete == true)
        { 
            // Disabling the collider stops further OnTriggerEnter calls, freezing Counter and Lnum
            // once a result is set.
            this.transform.GetComponent<Collider>().enabled = false;
      }
        Lapcounter.text = Lnum + "/" +GuiController.rand + "";

        // Caps crossings at five per lap; with rand 3 the 15th crossing ends the race unless the
        // player has already won.
        if (Knockout_Cycle.Counter >= GuiController.rand * 5 && GuiController.missionComplete == false)
        {
            GuiController.gameOver = true;
            Debug.Log("Here Game Over");
        }


        Debug.Log("PlayerLabel Pos : " + PlayerPosition + " Knockout_Cycle :" + Knockout_Cycle.Counter + "Lnum :" + Lnum+ "GuiController.rand "+GuiController.rand);
	}
}
