using UnityEngine;

public class NameText : MonoBehaviour {
	
	TouchScreenKeyboard keyboard;
	public static string Text = "Enter Your Name";
	
	// Use this for initialization
	void  Start () {
		// Text starts from the saved PlayerName, so the keyboard opens only while no name has been
		// saved.
		Text = PlayerPrefs.GetString("PlayerName",Text);
		PlayerPrefs.SetString("PlayerName",Text);
		openNameKeyboard();
	}
	
	void  openNameKeyboard (){
		guiflag = true;
		if(PlayerPrefs.GetString("PlayerName") == "Enter Your Name"){
			keyboard = TouchScreenKeyboard.Open(Text,TouchScreenKeyboardType.Default);
		}
	}
	
	bool guiflag;
	// Update is called once per frame
	void Update () {
		 
		  if(guiflag)
			if(keyboard != null && keyboard.done){
				// Empty input is stored as the placeholder.
				if(keyboard.text == "Enter Your Name" || keyboard.text == string.Empty){
					keyboard.text = "Enter Your Name" ;
				}
				
				PlayerPrefs.SetString("PlayerName", keyboard.text);
				
				guiflag = false;
				Text = keyboard.text;
			}
		}
}
