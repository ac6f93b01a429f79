/*
 * Runs the race screen's UI and end-of-race flow. GameManager polls the static flags pause,
 * gameOver and missionComplete each frame to switch panels, and a mission complete schedules, only
 * once, the finish animations, the championship round advance and the reward credit through timed
 * Invokes. Update also refreshes the score texts, the placement text, the medals and the splash
 * effect. Buttons route through BtnController, which acts according to which panel is showing, and
 * ShowAd plays a rewarded video that adds 200 to "Reward" when it is watched to the end.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GuiController : MonoBehaviour
{
	public GameObject THREtwoOneGo;
	public GameObject fad;
	/// <summary>
	/// Static, so these values survive scene loads; Start resets them for each race.
	/// </summary>
	static public bool pause = false;
	static public bool gameOver;
	static public bool missionComplete;
	/// <summary>
	/// Seconds between characters in TypeText.
	/// </summary>
	public float letterPause = 0.2f;

	public GameObject loadingPanel; 
	public GameObject menuLoadingPanel;
	public GameObject ObjectivePanel;
	public GameObject GamePlayPanel;
	public GameObject PausePanel;
	public GameObject GameOverPanel;
	public GameObject MissionCompletePanel;

	public string[] message;
	private string currentWord = string.Empty;
	public Text missionBonusText;
	public Text timeBonusText;
	public Text totalScoreText;
	public Text gameOverReasonText;
	public static string strGameOverReason;
	/// <summary>
	/// Guards GameManager so the mission-complete sequence is scheduled only once per race.
	/// </summary>
	private bool isMissionCompleteApear;

	public static bool isPauseOpen;
	public static bool isPauseClose;

	public AudioClip[] typingSound;

	public Animator anim;
	public GameObject[] enemies;
	private Animator enemyAnim;

	public Text txt_playerPosition;
	public Text go_txt_playerPosition;

	public static int rand;
	public GameObject[] flags;

	public static bool soundSplash;
	public GameObject waterSplash;

	public GameObject[] medals;

	void OnSounds()
	{
		THREtwoOneGo.SetActive (true);
	}
	void OnEnable()
	{
		// The countdown object appears one second after this component is enabled.
		Invoke ("OnSounds", 1f);
		// A countryID from 1 to 8 activates flags[id-1] and hides the other seven, so 3 shows
		// flags[2]; any other value leaves the flags as they were. flags needs at least eight
		// entries.
		if (PlayerPrefs.GetInt ("countryID") == 1) 
		{

			flags [0].SetActive (true);
			flags [1].SetActive (false);
			flags [2].SetActive (false);
			flags [3].SetActive (false);
			flags [4].SetActive (false);
			flags [5].SetActive (false);
			flags [6].SetActive (false);
			flags [7].SetActive (false);
		}
		else if(PlayerPrefs.GetInt("countryID") == 2)
		{
			flags [0].SetActive (false);
			flags [1].SetActive (true);
			flags [2].SetActive (false);
			flags [3].SetActive (false);
			flags [4].SetActive (false);
			flags [5].SetActive (false);
			flags [6].SetActive (false);
			flags [7].SetActive (false);
		}
		else if(PlayerPrefs.GetInt("countryID") == 3)
		{
			flags [0].SetActive (false);
			flags [1].SetActive (false);
			flags [2].SetActive (true);
			flags [3].SetActive (false);
			flags [4].SetActive (false);
			flags [5].SetActive (false);
			flags [6].SetActive (false);
			flags [7].SetActive (false);
		}
		else if(PlayerPrefs.GetInt("countryID") == 4)
		{
			flags [0].SetActive (false);
			flags [1].SetActive (false);
			flags [2].SetActive (false);
			flags [3].SetActive (true);
			flags [4].SetActive (false);
			flags [5].SetActive (false);
			flags [6].SetActive (false);
			flags [7].SetActive (false);
		}
		else if(PlayerPrefs.GetInt("countryID") == 5)
		{
			flags [0].SetActive (false);
			flags [1].SetActive (false);
			flags [2].SetActive (false);
			flags [3].SetActive (false);
			flags [4].SetActive (true);
			flags [5].SetActive (false);
			flags [6].SetActive (false);
			flags [7].SetActive (false);
		}
		else if(PlayerPrefs.GetInt("countryID") == 6)
		{
			flags [0].SetActive (false);
			flags [1].SetActive (false);
			flags [2].SetActive (false);
			flags [3].SetActive (false);
			flags [4].SetActive (false);
			flags [5].SetActive (true);
			flags [6].SetActive (false);
			flags [7].SetActive (false);
		}
		else if(PlayerPrefs.GetInt("countryID") == 7)
		{
			flags [0].SetActive (false);
			flags [1].SetActive (false);
			flags [2].SetActive (false);
			flags [3].SetActive (false);
			flags [4].SetActive (false);
			flags [5].SetActive (false);
			flags [6].SetActive (true);
			flags [7].SetActive (false);
		}
		else if(PlayerPrefs.GetInt("countryID") == 8)
		{
			flags [0].SetActive (false);
			flags [1].SetActive (false);
			flags [2].SetActive (false);
			flags [3].SetActive (false);
			flags [4].SetActive (false);
			flags [5].SetActive (false);
			flags [6].SetActive (false);
			flags [7].SetActive (true);
		}

	}

	void Start()
	{
		// Requires a Player-tagged object with an Animator in the scene.
		anim=GameObject.FindWithTag("Player").GetComponent<Animator>();
		// Only the last enemy's Animator stays in enemyAnim; Ruk fetches each one again.
		foreach(GameObject enemy in enemies){
			enemyAnim = enemy.GetComponent<Animator>();
		}

		// Update copies this into the game-over panel each frame, so it shows unless the static
		// field is changed.
		strGameOverReason = "You must tap  'Quickly'  to win the Race !!!";


		// Caps the saved level at 7, so a stored 9 becomes 7.
		if (PlayerPrefs.GetInt ("SelectLevel") >= 7) {
			PlayerPrefs.SetInt ("SelectLevel", 7);
		}
		PlayerPrefs.SetInt("SelectDog", PlayerSelection_Script.BIKEIndex);
		// timeScale and static fields carry over from the previous scene, so a pause or finished
		// state is cleared here.
		Time.timeScale = 1;
		pause = false;
		gameOver = false;
		missionComplete = false;
		isMissionCompleteApear = false;
		PlayerPrefs.SetInt ("missionComplete", 0);

		if(LevelSelection_Script.modeSelection == "FreeStyle")
		{
			// The int overload of Random.Range excludes its upper bound, so rand is 2 or 3; modes
			// other than these two keep the previous static value.
			rand = Random.Range (2, 4);
		}
		else if(LevelSelection_Script.modeSelection == "ChampionShip")
		{
			rand = 2;
		}

		soundSplash = false;

		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID",false);
		// Requires an object named "Admob" with the ads component; the interstitial is requested
		// now so GameManager can show it on mission complete.
		GameObject.Find("Admob").GetComponent<GoogleMobileAdsDemoScript>().RequestInterstitial();
		Heyzap.HeyzapAds.Start ("YOUR_HEYZAP_PUBLISHER_ID", Heyzap.HeyzapAds.FLAG_NO_OPTIONS);

	}
	


	void GameManager(){
		
		// Checked in the order pause, gameOver, missionComplete, so while pause is set neither end
		// state is handled.
		if(pause){
			
			PausePanel.SetActive(true);

		}
		else if(gameOver){
			PausePanel.SetActive(false);
			GamePlayPanel.SetActive(false);
			GameOverPanel.SetActive(true);
		}
		else if(missionComplete){
			PausePanel.SetActive(false);
			GamePlayPanel.SetActive(false);

			// missionComplete stays true on every later frame, so this flag makes the dialogue
			// Invoke and the interstitial fire only once.
			if(!isMissionCompleteApear){
				isMissionCompleteApear = true;
				Invoke("MissionCompleteDialogueApear",0.5f);
				GameObject.Find("Admob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
			}
		}
	}
	void Ruk()
	{
		// Disables the player's and each enemy's driving script, then sets "Final" and clears the
		// five swim-style bools on every Animator.
		GameObject.FindWithTag("Player").GetComponent<PlayerAnimator>().enabled = false;
		
		anim.SetBool("Final", true);
		anim.SetBool("Swimming", false);
		anim.SetBool("Scuba swim", false);
		anim.SetBool("Breast stroke", false);
		anim.SetBool("Back stroke", false);
		anim.SetBool("Butterfly", false);
		
		foreach(GameObject enemy in enemies){
			enemy.GetComponent<AIAnimator>().enabled = false;
			
			enemyAnim = enemy.GetComponent<Animator>();
			enemyAnim.SetBool("Final", true);
			enemyAnim.SetBool("Swimming", false);
			enemyAnim.SetBool("Scuba swim", false);
			enemyAnim.SetBool("Breast stroke", false);
			enemyAnim.SetBool("Back stroke", false);
			enemyAnim.SetBool("Butterfly", false);
		}
	}
	
	void MissionCompleteDialogueApear(){

		// Ruk is queued with no delay, and MissionCompleteShow follows two seconds later so the
		// finish animation plays first.
		Invoke ("Ruk", .0f);
		Invoke ("MissionCompleteShow", 2f);
	
	
		// A win in championship rounds 1 to 4 advances the round by one, so 3 becomes 4; round 5
		// stays at 5.
		if (LevelSelection_Script.modeSelection == "ChampionShip") {

			if (PlayerPrefs.GetInt ("round") == 1) {
			
			
				PlayerPrefs.SetInt ("round", 2);
			} else if (PlayerPrefs.GetInt ("round") == 2) {
				PlayerPrefs.SetInt ("round", 3);
			} else if (PlayerPrefs.GetInt ("round") == 3) {
				PlayerPrefs.SetInt ("round", 4);
			} else if (PlayerPrefs.GetInt ("round") == 4) {
				PlayerPrefs.SetInt ("round", 5);
			}
		}
	}

	/// <summary>
	/// Appends one character of message[SelectLevel] to currentWord per step, waiting a frame and
	/// then letterPause seconds. While ActiveObjects.activewait is false it forces timeScale to 1
	/// before the last letter. message needs an entry at the SelectLevel index.
	/// </summary>
	IEnumerator TypeText(){
		
		foreach (char letter in message[PlayerPrefs.GetInt("SelectLevel")].ToCharArray() ){
			
			currentWord += letter;
			if(!ActiveObjects.activewait)
			{
				if(currentWord.Length != message[PlayerPrefs.GetInt("SelectLevel")].Length){
					Time.timeScale = 1;
				}
			}
			yield return 0;
			yield return new WaitForSeconds (letterPause);
		}
	}
	
	void MissionCompleteShow(){
		
		
		// Adds the mission bonus to the stored reward each time the panel appears.
		PlayerPrefs.SetInt ("Reward", PlayerPrefs.GetInt ("Reward") + MissionComplete.missionCompleteBonus);
		MissionCompletePanel.SetActive(true);
	}
	
	
	void Update()
	{
		// The cast truncates the timer, so 12.7 becomes 12 and shows as a time bonus of 120.
		int RewardTimer = (int)BombDisposeTimer.activationTime;


		timeBonusText.text = (RewardTimer * 10).ToString() + "";
		missionBonusText.text = MissionComplete.missionCompleteBonus.ToString() + "";
		// The preference is read every frame, so the total shows MissionCompleteShow's credit as
		// soon as it is added.
		totalScoreText.text = PlayerPrefs.GetInt("Reward").ToString() + "";
		gameOverReasonText.text = strGameOverReason;
		
		GameManager();
		// Positions 1 to 3 get an ordinal suffix and activate medals[position-1], so medals needs
		// three entries; position 1 updates only txt_playerPosition. A position of 0 shows as
		// "6th", and any other value gets "th", so 4 gives "4th".
		if(LapSystem.PlayerPosition==1)
		{
			txt_playerPosition.text =LapSystem.PlayerPosition+ "st";
			medals[LapSystem.PlayerPosition-1].SetActive(true);
		}
		else if(LapSystem.PlayerPosition==2)
		{
			txt_playerPosition.text =LapSystem.PlayerPosition+ "nd";
			go_txt_playerPosition.text=LapSystem.PlayerPosition+ "nd";
			medals[LapSystem.PlayerPosition-1].SetActive(true);
		}
		else if(LapSystem.PlayerPosition==3)
		{
			txt_playerPosition.text =LapSystem.PlayerPosition+ "rd";
			go_txt_playerPosition.text=LapSystem.PlayerPosition+ "rd";
			medals[LapSystem.PlayerPosition-1].SetActive(true);
		}
		else if(LapSystem.PlayerPosition==0)
		{
			go_txt_playerPosition.text = "6th";
			
		}
		else
		{
			go_txt_playerPosition.text=LapSystem.PlayerPosition+ "th";
		}


		// The splash effect shows only during active play while soundSplash is set.
		if(soundSplash && !missionComplete && !gameOver && !pause)
		{
			waterSplash.SetActive (true);
		}
		else
		{
			waterSplash.SetActive (false);
		}

		if(GameObject.Find ("Admob")){
			// Hides the native ad on every frame while the "Admob" object exists.
			GameObject.Find("Admob").GetComponent<GoogleMobileAdsDemoScript>().HideNativeExpressAdView();
		}
	}
	
	public void BtnController(string btnName){
		
		// GameObject.Find only returns active objects, so each block acts only while its panel is
		// showing, and several blocks can run in one call.
		if(GameObject.Find("GamePlayPanel")){
			if(btnName == "Pause"){
				isPauseOpen = true;
				GamePlayPanel.SetActive(false);
				PausePanel.SetActive(true);
				pause = true;
				Heyzap.HZInterstitialAd.Show(); 
				// A timeScale of 0 stops physics and WaitForSeconds timing until Resume, Restart
				// or Next sets it back to 1.
				Time.timeScale = 0;
			}
		}
		
		if(GameObject.Find("GameOverPanel")){
			if(btnName == "Restart"){
				
				Time.timeScale = 1;
				// Restart and Next store the active scene's name in the shared field before
				// showing the loading panel.
				LevelSelection_Script.loadedLevelName = SceneManager.GetActiveScene().name;
				loadingPanel.SetActive(true);
				
			}else if(btnName == "Menu"){
				menuLoadingPanel.SetActive(true);
			}
			else if(btnName == "Video")
			{
				menuLoadingPanel.SetActive(true);
			}
		}
		
		if(GameObject.Find("PausePanel")){
			// This is set for any button pressed while the pause panel is active, including the
			// Pause press itself, because that press has just activated the panel.
			isPauseOpen = true;
			if(btnName == "Resume"){
				pause = false;
				GamePlayPanel.SetActive(true);
				PausePanel.SetActive(false);
				Time.timeScale = 1;
			}
			else if(btnName == "Restart"){
				Time.timeScale = 1;
				LevelSelection_Script.loadedLevelName = SceneManager.GetActiveScene().name;
				loadingPanel.SetActive(true);
				
			}
			else if(btnName == "Menu"){
				Time.timeScale = 1;
				menuLoadingPanel.SetActive(true);
			}
		}
		
		if(GameObject.Find("MissionCompletePanel")){
			if(btnName == "Next"){
				Time.timeScale = 1;
				LevelSelection_Script.loadedLevelName = SceneManager.GetActiveScene().name;
				loadingPanel.SetActive(true);
			}else if(btnName == "Menu"){
				menuLoadingPanel.SetActive(true);
			}
		}
	}

	IEnumerator ShowAdWhenReady(ShowOptions options) {
		
		// If no ad is ready, the "failvideo" notice is scaled up and hidden again a second later;
		// the coroutine then yields each frame until the service reports ready.
		if (Advertisement.IsReady())
		{
			Advertisement.Show("rewardedVideo", options);
		}else if(GameObject.Find ("failvideo")){
			Debug.Log (PlayerPrefs.GetInt ("failvideoCount"));
			GameObject.Find ("failvideo").GetComponent<RectTransform> ().localScale = new Vector2 (1, 1);
			StartCoroutine(hideLater (GameObject.Find ("failvideo")));
		}
		while (!Advertisement.IsReady ())
			yield return null;
	}
	public void ShowAd(){
		
		var options = new ShowOptions { resultCallback = HandleShowResult };
		
		StartCoroutine(ShowAdWhenReady(options));
	}
	void HandleShowResult(ShowResult result)
	{
		// Only a finished view pays; a skipped or failed view gives nothing.
		if (result == ShowResult.Finished)
		{
			Debug.Log("Ad Finished. Rewarding player...");
			// Adds 200, so a stored 1000 becomes 1200, then flashes the "congo" notice for a
			// second if it is present.
			PlayerPrefs.SetInt("Reward", PlayerPrefs.GetInt("Reward")+200);
			if(GameObject.Find ("congo")){
				
				GameObject.Find ("congo").GetComponent<RectTransform> ().localScale = new Vector2 (1, 1);
				StartCoroutine(hideLater (GameObject.Find ("congo")));
			}
			
		}
	}
	IEnumerator hideLater(GameObject obj){
		
		yield return new WaitForSeconds(1);
		// Hides by scaling to zero rather than deactivating, so the object stays active and
		// GameObject.Find can still locate it next time.
		obj.GetComponent<RectTransform> ().localScale = new Vector2 (0, 0);
	}
}
