using UnityEngine;

public class playerSkinChanger : MonoBehaviour {
	public Material[] skin;
	// Use this for initialization
	void Awake () {
		// Picks skin[1] once cap1 is bought, otherwise skin[0]. It is read only in Awake, so a
		// purchase shows on the next scene load.
		if(PlayerPrefs.GetString("cap1")=="purchased")
		{
			this.gameObject.GetComponent<Renderer> ().material = skin [1];
		}
		else
		{			
			this.gameObject.GetComponent<Renderer> ().material = skin [0];
		}
	}
	void Start()
	{

	}
	// Update is called once per frame
	void Update () {
		
	}
}
