using UnityEngine;
using UnityEngine.SceneManagement;

public class Loading_Script : MonoBehaviour {

	public string levelName;

	// Showing the panel loads its level, or the race chosen on the mode screen when it has none.
	void OnEnable () {
		if (string.IsNullOrEmpty (levelName)) {
			SceneManager.LoadScene (LevelSelection_Script.loadedLevelName);
		} else {
			SceneManager.LoadScene (levelName);
		}
	}
}
