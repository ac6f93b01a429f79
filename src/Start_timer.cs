/*
 * Runs a five-second pre-race countdown. Start holds the Player and five AI riders found by name.
 * FixedUpdate runs the clock, and OnGUI reads it and makes every state change. Above 1 second it
 * keeps the player held and draws the remaining whole seconds. After that it shows GO!, releases
 * all riders, sets padle_anim, which play_anim polls to start pedalling, and activates Cam.
 * Drawing uses a GUI scaled from an originalWidth by originalHeight layout.
 */
using UnityEngine;
using UnityEngine.UI;

public class Start_timer : MonoBehaviour {
	public float originalWidth = 1024f;  // set it to your recorded screen resolution
	public float originalHeight = 768f;
	public static bool start;
	public Vector3 scale;
	private int timeint;
	public GUIStyle font;
	/// <summary>
	/// Starts at 5 and keeps falling after GO, since nothing stops or resets it.
	/// </summary>
	private float timeRemaining = 5f;
	public static bool off;
	public bool hidetimer;
	public	GameObject 	Cam;
	public GameObject PlayerCycle;
	public static bool padle_anim;

	// Use this for initialization
	void Start(){
		padle_anim = false;
		this.hidetimer = false;
		timeint = 0;
		Start_timer.off = false;	
		// Overwrites any Inspector value with the object tagged Player.
		PlayerCycle = GameObject.FindGameObjectWithTag ("Player");
		GameObject.Find ("Peggy_Changed (1)").GetComponent<AIAnimator> ().enabled = false;
		GameObject.Find ("Peggy_Changed (2)").GetComponent<AIAnimator> ().enabled = false;
		GameObject.Find ("Peggy_Changed (3)").GetComponent<AIAnimator> ().enabled = false;
		GameObject.Find ("Peggy_Changed (4)").GetComponent<AIAnimator> ().enabled = false;
		GameObject.Find ("Peggy_Changed (5)").GetComponent<AIAnimator> ().enabled = false;
		PlayerCycle.GetComponent<PlayerAnimator> ().enabled = false;
	}
	void FixedUpdate()
	{
		timeRemaining -= Time.deltaTime;
		// Truncates toward zero, so 3.7 is drawn as 3.
		this.timeint = (int)timeRemaining;
	}

	/// <summary>
	/// Runs through Invoke half a second after GO and ends all drawing and rider toggling in OnGUI.
	/// </summary>
	void off_time(){hidetimer = true;}

	void OnGUI() {
		scale.x = Screen.width/originalWidth; // calculate hor scale
		scale.y = Screen.height/originalHeight; // calculate vert scale
		scale.z = 1;
		var svMat = GUI.matrix; // save current matrix
		
		// Scales all GUI coordinates so rectangles laid out for 1024 by 768 fit the current
		// screen; a 2048 by 1536 screen doubles them.
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
		
		if (!this.hidetimer) {			
			// The digit only appears at 4 or below, so the shown count runs 3, 2, 1.
			if (timeRemaining > 1f) {
				// Reapplied on every GUI pass while more than one second remains.
				GameObject.FindWithTag ("Player").GetComponent<PlayerAnimator> ().enabled = false;
				start = false;
				if (timeRemaining <= 4f) {
					padle_anim = false;
					// The digit is not drawn while GuiController.pause is set.
					if (!GuiController.pause)
						GUI.Label (new Rect (originalWidth / 2f - 50f, originalHeight / 2f - 50f, 50f, 50f), this.timeint.ToString (), this.font);
				}
			}
			else {
				GameObject.FindWithTag ("Player").GetComponent<PlayerAnimator> ().enabled = true;
				padle_anim=true;		
				GUI.Label(new Rect(originalWidth/2-50f, originalHeight/2-50f, 50f, 50f)," GO!! ", this.font);
				// OnGUI can run several times per frame, so this branch and this Invoke repeat
				// until off_time sets hidetimer.
				Invoke("off_time",0.5f);
				GameObject.Find ("Peggy_Changed (1)").GetComponent<AIAnimator> ().enabled = true;
				GameObject.Find ("Peggy_Changed (2)").GetComponent<AIAnimator> ().enabled = true;
				GameObject.Find ("Peggy_Changed (3)").GetComponent<AIAnimator> ().enabled = true;
				GameObject.Find ("Peggy_Changed (4)").GetComponent<AIAnimator> ().enabled = true;
				GameObject.Find ("Peggy_Changed (5)").GetComponent<AIAnimator> ().enabled = true;
				PlayerCycle.GetComponent<PlayerAnimator> ().enabled = true;

				// timeRemaining is at most 1 in this branch, so this test holds whenever it is
				// reached.
				if (timeRemaining <= 5f) {
					Cam.SetActive (true);
				}
			}
		}
		
		// Restoring the saved matrix keeps this scale from affecting GUI code that draws
		// afterwards.
		GUI.matrix = svMat; // restore matrix
	}

}
