/*
 * Ramps the shared static speed up while a button is held and down after it is released. timeGame
 * moves at twice the smoothed frame time and maps to speed steps 0, 4, 6, 8 and 12.
 */
using UnityEngine;

public class TouchButtonlogic : MonoBehaviour {

	public static float speed=0;
	public float timeGame;
	public bool SpeedBool;
	// Use this for initialization
	void Start () {
		speed=0;
	}
	
	// Update is called once per frame
	void Update () {
		if(SpeedBool==false)
		{
			if(timeGame>=0)
			{
				// Above 3 no branch matches, so speed keeps its value until timeGame falls back to
				// 3 or below.
				timeGame-=Time.smoothDeltaTime*2;
				if(timeGame<=0.5f)
				{speed =0;}
				else if(timeGame<=0.7f)
				{speed=4;}
				else if(timeGame<=1f&&timeGame>0.7f)
				{speed=6;}
				else if(timeGame<=2f&&timeGame>1f)
				{speed=8;}
				else if(timeGame<=3f&&timeGame>2f)
				{speed=12;}
			}
		}
		else if(SpeedBool==true&&timeGame <= 5)
		{
			// Held from 0, timeGame passes 0.5 after 0.25 seconds, giving speed 4. It keeps
			// climbing to just over 5 while speed stays 12.
			timeGame+=Time.smoothDeltaTime*2;
			if(timeGame<=0.5f)
			{speed =0;}
			else if(timeGame<=0.7f)
			{speed=4;}
			else if(timeGame<=1f&&timeGame>0.7f)
			{speed=6;}
			else if(timeGame<=2f&&timeGame>1f)
			{speed=8;}
			else if(timeGame<=3f&&timeGame>2f)
			{speed=12;}
		}
	}
	public void SpeedButtonUp()
	{
		SpeedBool=false;
	}
	public void SpeedButtonDown()
	{
		SpeedBool=true;
	}
}
