/*
 * Shows Img when the scene starts; a Player-tagged collider entering this trigger destroys the
 * object named Start_Gate and hides Img.
 */
using UnityEngine;

public class DoorEnter : MonoBehaviour {

	public GameObject Cycle;
	public GameObject Img;

	// Use this for initialization
	void Start () {

		if(!Img.activeSelf)
		Img.SetActive(true);




		
	}
	
	void OnTriggerEnter(Collider col)
	{
		if (col.transform.tag == "Player") 
		{
			
			
			Destroy(GameObject.Find("Start_Gate"));
			Img.SetActive(false);

		}
	}
}
