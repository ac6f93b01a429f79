/*
 * Drives a championship round picker: the saved "round" preference decides which single round
 * button is clickable and animated, and each button handler stores its round number, hides the
 * tournament panel and shows the loading panel. Awake locks all five buttons and defaults "round"
 * to 1, so that Start can unlock exactly one of them.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChampionShip_Rounds : MonoBehaviour {

	private GameObject round1;
	private GameObject round2;
	private GameObject quarterfinal;
	private GameObject semi;
	private GameObject finale;

	public GameObject Loading;
	public GameObject Tourni;
	public GameObject SelectMode;


	// Use this for initialization
	void Awake () {

		// GameObject.Find only matches active objects by name, so these five buttons must be
		// active in the scene when Awake runs.
		round1 = GameObject.Find ("Round1");
		round2 = GameObject.Find ("Round2");
		quarterfinal = GameObject.Find ("Quater Final");
		semi = GameObject.Find ("Semi Final");
		finale = GameObject.Find ("Final");


		round1.GetComponent<Button> ().interactable = false;
		round2.GetComponent<Button> ().interactable = false;
		quarterfinal.GetComponent<Button> ().interactable = false;
		semi.GetComponent<Button> ().interactable = false;
		finale.GetComponent<Button> ().interactable = false;

		round1.GetComponent<Animator> ().enabled = false;
		round2.GetComponent<Animator> ().enabled = false;
		quarterfinal.GetComponent<Animator> ().enabled = false;
		semi.GetComponent<Animator> ().enabled = false;
		finale.GetComponent<Animator> ().enabled = false;


		// GetInt returns 0 for a missing key, so a first run starts at round 1.
		if (PlayerPrefs.GetInt ("round") == 0) {
			PlayerPrefs.SetInt ("round", 1);
		}
	}

	void Start()
	{
		// Values 1 to 5 map to round1, round2, quarterfinal, semi and finale; any other value
		// leaves every button locked.
		if (PlayerPrefs.GetInt ("round") == 1) {
			round1.GetComponent<Button> ().interactable = true;
			round1.GetComponent<Animator> ().enabled = true;
		}
		if (PlayerPrefs.GetInt ("round") == 2) {
			round2.GetComponent<Button> ().interactable = true;
			round2.GetComponent<Animator> ().enabled = true;
		}
		if (PlayerPrefs.GetInt ("round") == 3) {
			quarterfinal.GetComponent<Button> ().interactable = true;
			quarterfinal.GetComponent<Animator> ().enabled = true;
		}
		if (PlayerPrefs.GetInt ("round") == 4) {
			semi.GetComponent<Button> ().interactable = true;
			semi.GetComponent<Animator> ().enabled = true;
		}
		if (PlayerPrefs.GetInt ("round") == 5) {
			finale.GetComponent<Button> ().interactable = true;
			finale.GetComponent<Animator> ().enabled = true;
		}
	}




	public void Round1()
	{
		// Each handler saves its own number, 1 to 5, for the game scene, where GuiController
		// advances it after a win.
		PlayerPrefs.SetInt ("round", 1);
		Tourni.SetActive (false);
		this.Loading.SetActive (true);
	}

	public void Round2()
	{
		PlayerPrefs.SetInt ("round", 2);
		Tourni.SetActive (false);
		this.Loading.SetActive (true);
	}

	public void QuarerFinal()
	{
		PlayerPrefs.SetInt ("round", 3);
		Tourni.SetActive (false);
		this.Loading.SetActive (true);
	}

	public void SemiFinal()
	{
		PlayerPrefs.SetInt ("round", 4);
		Tourni.SetActive (false);
		this.Loading.SetActive (true);
	}

	public void Final()
	{
		PlayerPrefs.SetInt ("round", 5);
		Tourni.SetActive (false);
		this.Loading.SetActive (true);
	}
	/// <summary>
	/// Returns to the mode selection screen without changing the saved round.
	/// </summary>
	public void Back()
	{
		Tourni.SetActive (false);
		SelectMode.SetActive (true);
	}


	void Update()
	{
		// Logs the shared level name every frame.
		Debug.Log (LevelSelection_Script.loadedLevelName);
	}
}
