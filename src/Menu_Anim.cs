/*
 * Runs a timed menu intro on enable: spline motion is off and SwimIdle is set, a fade shows at 15
 * s, the effect and spline motion start at 16 s, and the swim 3 state is set at 16.5 s.
 */
using UnityEngine;

public class Menu_Anim : MonoBehaviour {
	public GameObject Fade;
	public Animator Anm;
	public GameObject Effect;
	void OnEnable() {
		Anm = transform.GetComponent<Animator>();
		    transform.GetComponent<MenuPlyer_spline>().enabled = false;
			Anm.SetBool("Stand",false);
			Anm.SetBool("SwimIdle",true);
			
			Invoke("fadein",15f);
			Invoke("Sec",16);
			Invoke("StartAnim",16.5f);
	}
	void StartAnim()
	{
		Anm.SetBool("swim 3",true);
		Anm.SetBool("Stand",false);
		Anm.SetBool("SwimIdle",false);
		Anm.SetBool("swim 2",false);
		
	}
	void fadein()
	{
		Anm.SetBool("Stand",true);
		Anm.SetBool("SwimIdle",false);
		Fade.SetActive(true);
		// The fade hides again 2 s after it appears, at 17 s after enable.
		Invoke("f_fal",2f);
	}
	void f_fal()
	{
		Fade.SetActive(false);
	}
	void Sec()
	{
		Effect.SetActive(true);
		transform.GetComponent<MenuPlyer_spline>().enabled = true;
		
	}
	
	
	
}
