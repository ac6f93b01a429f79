/*
 * Moves the player along a spline each physics tick, advancing faster while the mouse button or
 * touch is held and draining a stamina bar that refills on release. FixedUpdate owns passedTime,
 * staminaWidth and timeGame, and timeGame feeds AccordingToMeter_SpeedAdded, which picks the extra
 * speed for the loaded level. Update runs a separate counter that lights a row of meter segments,
 * and it tints the stamina bar and sets its warning sound from the bar's current width. Awake
 * shows or hides two accessory models from saved purchase flags. Start schedules a repeating
 * routine that, at random, mutes one tagged group of audio sources for eight seconds.
 */
using UnityEngine;
using System.Collections;
using SplineUtilities;

public class PlayerAnimator : MonoBehaviour {
	
	public WrapMode wrapMode = WrapMode.Once;
	
	public Animation playerAnim;
	public Spline spline;
	
public GameObject StaminaStrip;    
public float speed = 1.0f;	
	/// <summary>
	/// Extra spline progress per second while held, added on top of speed.
	/// AccordingToMeter_SpeedAdded rewrites it, and FixedUpdate zeroes it when the stamina bar is
	/// empty.
	/// </summary>
	public float speedAdded=1.0f;
	/// <summary>
	/// Unwrapped spline parameter that only grows; WrapValue maps it into 0..1 before any spline
	/// lookup.
	/// </summary>
	public float passedTime;
	public float rotationOffset;
	public bool isCollide= false;
	
	public GameObject[] buttonArray;
	/// <summary>
	/// Hold meter that rises 2 per second while held (while at most 5) and falls 2 per second on
	/// release (while at least 0), so it can overshoot either end by one tick.
	/// </summary>
	public float timeGame;
	
	public bool SpeedBool =false;
	private GameObject[] audio1Resources;
	private GameObject[] audio2Resources;
	private int rand;
	/// <summary>
	/// Separate meter for the segment display in Update: it gains 2 per second while held and loses
	/// 1 per second after release.
	/// </summary>
	public float counter;
	bool touched;
/// <summary>
/// Stamina in bar units, where 2 is full; it is written straight into the strip's x scale.
/// </summary>
private float staminaWidth=2;
	
	/// <summary>
	/// Each accessory is shown at its model scale only when its purchased string is set and its
	/// equipped int reads 0. Any other state scales it to zero, which hides it while keeping it
	/// findable by name. GameObject.Find needs both objects active in the scene.
	/// </summary>
	void Awake()
	{
	
		{
			if(PlayerPrefs.GetString("glasses1")=="purchased")
			{
				if(PlayerPrefs.GetInt("glasses1Equiped")==0)
				{
				
					GameObject.Find("SwimmingGlasses").transform.localScale= new Vector3(2.33468f,1.476053f,0.9840474f);
				
				}
				
				else
				{
					
					GameObject.Find("SwimmingGlasses").transform.localScale= new Vector3(0,0,0);	
				}
			
			}
			
			else
			{
					GameObject.Find("SwimmingGlasses").transform.localScale= new Vector3(0,0,0);
			}
			
		}


	{
			// Same rule for the nose clip, keyed by the footwear1 entries.
			if(PlayerPrefs.GetString("footwear1")=="purchased")
			{
				if(PlayerPrefs.GetInt("footwear1Equiped")==0)
				{
				
					GameObject.Find("Swimming_Nose_Clip").transform.localScale= new Vector3(0.125f,0.125f,0.125f);
				
				}
				
				else
				{
					
					GameObject.Find("Swimming_Nose_Clip").transform.localScale= new Vector3(0,0,0);	
				}
			
			}
			
			else
			{
					GameObject.Find("Swimming_Nose_Clip").transform.localScale= new Vector3(0,0,0);
			}
			
		}
	
		
		
		
	}
	  
	  
	void Start ()
	{
		
		audio2Resources = GameObject.FindGameObjectsWithTag("AudioFootball");
	audio1Resources = GameObject.FindGameObjectsWithTag("Long Range");
		// The first switch comes after 6 seconds, then one every 10. Each mute lasts 8 seconds, so
		// the windows run 6–14, 16–24 and so on and never overlap.
		InvokeRepeating("AudioSwitching",6.0f, 10.0f);
		counter=0f;
	}
  

   void AudioSwitching()
	{
		// The int overload of Random.Range excludes the upper bound, so rand is 0 or 1 with even
		// odds; only 0 mutes anything.
		rand= Random.Range(0,2);
		
		StartCoroutine("AudioOneToAudioTwo");
	}

IEnumerator AudioOneToAudioTwo()
{
	
	if(rand==0)
	{
	
	for(int i=0;i<=((audio1Resources.Length)-1);i++)
	{
		audio1Resources[i].GetComponent<AudioSource>().enabled=false;
		
	}
	}
	// rand is read again after the wait. The next AudioSwitching call comes 2 seconds later, so
	// the value that muted the sources is still the one that re-enables them.
	yield return new WaitForSeconds(8.0f);
	
	if(rand==0)
	{
	
	for(int i=0;i<=((audio1Resources.Length)-1);i++)
	{
		audio1Resources[i].GetComponent<AudioSource>().enabled=true;
		
	}
	}
	
}

	  
	 
	void  FixedUpdate ()
	{
	// t is taken from passedTime before this tick's advance, so position lags one tick behind the
	// rotation, which uses the updated value.
	float t = SplineUtils.WrapValue(passedTime, 0.0f, 1.0f, wrapMode);
	 
		if (Input.GetMouseButton(0))
		{
		touched=true;
		SpeedBool = true;
			// Example: speed 1, speedAdded 0.02 and a 0.02 s fixed step add 0.0204 per tick.
			passedTime =  passedTime + (Time.deltaTime * (speed+speedAdded));
			
		}
		
		else
		{
			
			SpeedBool = false;
			passedTime =  passedTime + (Time.deltaTime * speed);
		}
		
		
		if(SpeedBool==true)
		{
			
			if(touched==true)
			{
				
		// The width is checked before the subtraction, so the last drain can leave it slightly
		// below zero. Once the scale is at or below zero, the bonus is cut.
		if(StaminaStrip.transform.localScale.x>0)
		{
		
		// staminaWidth starts at 2, so a full drain at 0.1 per second takes about 20
		// seconds of holding.
		staminaWidth=staminaWidth-0.1f*Time.deltaTime;
		}
		
		else
		if(StaminaStrip.transform.localScale.x<=0)
		{
			speedAdded=0;
		}
		
		// The bar is rebuilt from staminaWidth every tick, so staminaWidth rather than the scale
		// is the value that counts; y and z are kept fixed.
		StaminaStrip.transform.localScale = new Vector3(staminaWidth,0.09376267f,1.0f);
		
			}
			
			// AccordingToMeter_SpeedAdded runs after the stamina check. While timeGame is at most
			// 1, it writes a band value over the zero set for an empty bar.
			if(timeGame <= 5)
			{
			timeGame = timeGame+(Time.deltaTime*2);
			AccordingToMeter_SpeedAdded();
			}
		}
		
		else if (SpeedBool == false) 
		
		{
			
			
			// touched is set on the first press and never cleared, so the bar only refills after
			// the player has touched once.
			if(touched==true)
			{
			
			// Refills at 0.2 per second, twice the drain rate, so an empty bar fills in about 10
			// seconds; the last step can pass 2 slightly.
			if(StaminaStrip.transform.localScale.x<2f)
			{
			staminaWidth=staminaWidth+0.2f*Time.deltaTime;
			StaminaStrip.transform.localScale = new Vector3(staminaWidth,0.09376267f,1.0f);
			
			}
			}
			
			if(timeGame >= 0)
			{
			timeGame = timeGame - (Time.deltaTime*2);
			}
			// Called on every released tick, so a falling timeGame steps speedAdded back down
			// through the bands.
			AccordingToMeter_SpeedAdded();
		}
		
		transform.rotation =  spline.GetOrientationOnSpline(SplineUtils.WrapValue(passedTime + rotationOffset, 0.0f, 1.0f, wrapMode));
		// Shifts the player sideways, against transform.right, by half the spline's custom value
		// at t, using the rotation set on the line above.
		transform.position = spline.GetPositionOnSpline (t) - transform.right * spline.GetCustomValueOnSpline(t) * 0.5f;
		
	}

	
	
void Update()
	{
	
	// counter is checked before adding, so it can reach just above 5. On release it falls at half
	// the rise rate and can dip just below 0.
	if(Input.GetMouseButton(0))
	{
		if(counter<=5f)
		counter=counter+2f*Time.deltaTime;
		
	}
	
	else
	
	{
		
		
		if(counter>0.0f)
		{
		counter=counter-Time.deltaTime;
		}
		
	}
	
	
	
	
	
	// Segments light cumulatively as counter rises, and buttonArray needs at least 11 entries.
	// Example: holding from 0, counter reaches 2 after 1 second, which lights entries 0 to 2. The
	// first band sets only entries 0 to 4, so entries 5 to 10 keep their previous state.
	if(Start_timer.padle_anim==true)
	{
		if(counter<=1)
		{
		buttonArray[0].SetActive(true);
			buttonArray[1].SetActive(false);
			buttonArray[2].SetActive(false);
				buttonArray[3].SetActive(false);
				buttonArray[4].SetActive(false);
				
				}
				
				else
				if(counter<=1.5)
				{
					
					buttonArray[0].SetActive(true);
					buttonArray[1].SetActive(true);
					buttonArray[2].SetActive(false);
					buttonArray[3].SetActive(false);
					buttonArray[4].SetActive(false);
					buttonArray[5].SetActive(false);
					buttonArray[6].SetActive(false);
					buttonArray[7].SetActive(false);
					buttonArray[8].SetActive(false);
					buttonArray[9].SetActive(false);
					buttonArray[10].SetActive(false);
					
					
					
					
					
				}
				
				else
				if(counter<=2)
				{
					
					
					buttonArray[0].SetActive(true);
					buttonArray[1].SetActive(true);
					buttonArray[2].SetActive(true);
					buttonArray[3].SetActive(false);
					buttonArray[4].SetActive(false);
					buttonArray[5].SetActive(false);
					buttonArray[6].SetActive(false);
					buttonArray[7].SetActive(false);
					buttonArray[8].SetActive(false);
					buttonArray[9].SetActive(false);
					buttonArray[10].SetActive(false);
					
				}
					
				else
				if(counter<=2.5)
				{
					buttonArray[0].SetActive(true);
					buttonArray[1].SetActive(true);
					buttonArray[2].SetActive(true);
					buttonArray[3].SetActive(true);
					buttonArray[4].SetActive(false);
					buttonArray[5].SetActive(false);
					buttonArray[6].SetActive(false);
					buttonArray[7].SetActive(false);
					buttonArray[8].SetActive(false);
					buttonArray[9].SetActive(false);
					buttonArray[10].SetActive(false);
					
					
				}
					
				else
				if(counter<=3)
				{
					buttonArray[0].SetActive(true);
					buttonArray[1].SetActive(true);
					buttonArray[2].SetActive(true);
					buttonArray[3].SetActive(true);
					buttonArray[4].SetActive(true);
					buttonArray[5].SetActive(false);
					buttonArray[6].SetActive(false);
					buttonArray[7].SetActive(false);
					buttonArray[8].SetActive(false);
					buttonArray[9].SetActive(false);
					buttonArray[10].SetActive(false);
					
					
				}
				
				else
				if(counter<=3.5)
				{
					buttonArray[0].SetActive(true);
					buttonArray[1].SetActive(true);
					buttonArray[2].SetActive(true);
					buttonArray[3].SetActive(true);
					buttonArray[4].SetActive(true);
					buttonArray[5].SetActive(true);
					buttonArray[6].SetActive(true);
					buttonArray[7].SetActive(true);
					buttonArray[8].SetActive(false);
					buttonArray[9].SetActive(false);
					buttonArray[10].SetActive(false);
					
					
				}
				
				else
				if(counter<=3.8)
				{
					buttonArray[0].SetActive(true);
					buttonArray[1].SetActive(true);
					buttonArray[2].SetActive(true);
					buttonArray[3].SetActive(true);
					buttonArray[4].SetActive(true);
					buttonArray[5].SetActive(true);
					buttonArray[6].SetActive(true);
					buttonArray[7].SetActive(true);
					buttonArray[8].SetActive(true);
					buttonArray[9].SetActive(false);
					buttonArray[10].SetActive(false);
					
					
				}
				
					else
				if(counter>3.8f)
				{
					buttonArray[0].SetActive(true);
					buttonArray[1].SetActive(true);
					buttonArray[2].SetActive(true);
					buttonArray[3].SetActive(true);
					buttonArray[4].SetActive(true);
					buttonArray[5].SetActive(true);
					buttonArray[6].SetActive(true);
					buttonArray[7].SetActive(true);
					buttonArray[8].SetActive(true);
					buttonArray[9].SetActive(true);
					buttonArray[10].SetActive(true);
					
				}
				
				
			
					
		
			}
		
			
		
		
	
		// The ratio is the bar width over the full width of 2. Between 0.45 and 0.55 (exclusive)
		// the bar turns yellow and the sound is left as it was. Below 0.45 it turns red and the
		// warning grows louder as the bar empties, e.g. a ratio of 0.2 gives a volume of (1 - 0.2)
		// / 2 = 0.4. Every other case turns it green and silences the sound; this includes game
		// over, mission complete, pause and a ratio of exactly 0.45.
		if(((StaminaStrip.transform.localScale.x) / (2)) > 0.45f && ((StaminaStrip.transform.localScale.x) / (2)) < 0.55f && !GuiController.gameOver && !GuiController.missionComplete && !GuiController.pause)
		{
			StaminaStrip.GetComponent<UnityEngine.UI.RawImage>().color=Color.yellow;
		}
			else
			if(((StaminaStrip.transform.localScale.x) / (2)) < 0.45f && !GuiController.gameOver && !GuiController.missionComplete && !GuiController.pause)
			
			{
			StaminaStrip.GetComponent<UnityEngine.UI.RawImage>().color= Color.red;
			this.gameObject.GetComponent<AudioSource>().enabled=true;
					this.gameObject.GetComponent<AudioSource>().volume= (1.0f-(StaminaStrip.transform.localScale.x/2))/2.0f;
				}
			
			else
			{
				StaminaStrip.GetComponent<UnityEngine.UI.RawImage>().color=Color.green;
			this.gameObject.GetComponent<AudioSource>().enabled=false;
			}
			
		
		
	}
	
	
	
	/// <summary>
	/// Picks the extra speed from the timeGame band for the loaded level; the bands are ≤0.1, ≤0.2,
	/// ≤0.6, ≤0.8 and ≤1. Above 1, or for any other level name, speedAdded is left unchanged.
	/// Example: GamePlay200M with timeGame 0.5 sets 0.02. Since timeGame rises 2 per second, the
	/// top band is reached after about half a second of holding, and a negative timeGame lands in
	/// the first band.
	/// </summary>
	void AccordingToMeter_SpeedAdded()
	{
		
		
		//For 100M
		if(LevelSelection_Script.loadedLevelName == "GamePlay100M")
		{
		
			if(timeGame <= 0.1f)
			{
			speedAdded = 0.015f;
			
			}
			
			else
				if(timeGame <= 0.2f)
			{
			speedAdded = 0.018f;
			
			}
			
			else
				if(timeGame <= 0.6f)
			{
			speedAdded = 0.022f;
			
			}
			
			else
				if(timeGame <= 0.8)
			{
			speedAdded = 0.03f;
			
			}
			
			else
				if(timeGame <= 1f)
			{
			speedAdded = 0.0325f;
			
			}
			
		
}		
		
		
		//For 200M
		if(LevelSelection_Script.loadedLevelName == "GamePlay200M")
		{
		
			if(timeGame <= 0.1f)
			{
			speedAdded = 0.012f;
			
			}
			
			else
				if(timeGame <= 0.2f)
			{
			speedAdded = 0.015f;
			
			}
			
			else
				if(timeGame <= 0.6f)
			{
			speedAdded = 0.02f;
			
			}
			
			else
				if(timeGame <= 0.8)
			{
			speedAdded = 0.03f;
			
			}
			
			else
				if(timeGame <= 1f)
			{
			speedAdded = 0.032f;
			
			}
			
		
}

		
		
		//For 400M
		if(LevelSelection_Script.loadedLevelName == "GamePlay400M")
		{
		
			if(timeGame <= 0.1f)
			{
			speedAdded = 0.015f;
			
			}
			
			else
				if(timeGame <= 0.2f)
			{
			speedAdded = 0.02f;
			
			}
			
			else
				if(timeGame <= 0.6f)
			{
			speedAdded = 0.025f;
			
			}
			
			else
				if(timeGame <= 0.8)
			{
			speedAdded = 0.035f;
			
			}
			
			else
				if(timeGame <= 1f)
			{
			speedAdded = 0.04f;
			
			}
			
		}
		
		
		
	}

}
