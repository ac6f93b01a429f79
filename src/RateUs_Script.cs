/*
 * Shows the rate-us popup on every third enable after the first, counted in a static field shared
 * by all instances.
 */
using UnityEngine;

public class RateUs_Script : MonoBehaviour {
	
	public static int counterRate;
	public GameObject gos_RateUs;
	
	void  OnEnable (){
		// Counter 0 is excluded, so the 4th, 7th and 10th enables show it (counter 3, 6, 9 before
		// the increment).
		if(counterRate%3 == 0  && counterRate!=0){
			gos_RateUs.SetActive(true);	
		}
		else{
			gos_RateUs.SetActive(false);	
		}
		counterRate++;
	}
	
	public void  RateMe (){
		gos_RateUs.SetActive(false);
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.welralin.studio.Tap.Swimming.Race");
	}
	
	public void  Later (){
		gos_RateUs.SetActive(false);
	}
}
