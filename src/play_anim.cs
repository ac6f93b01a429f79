using UnityEngine;

public class play_anim : MonoBehaviour {

	Animation cycleAnim;
	// Use this for initialization
	void Start () {
		cycleAnim = transform.GetComponent<Animation> ();
		// Speed 0 freezes the pedalling clip until Start_timer raises padle_anim at "GO!!".
		cycleAnim ["Bicycle_Racing_Animation-003"].speed = 0;
	}
	
	// Update is called once per frame
	void Update () {
		if (Start_timer.padle_anim) {
			transform.GetComponent<Animation> ().enabled = true;
			cycleAnim ["Bicycle_Racing_Animation-003"].speed = 1;
		}
	}
}
