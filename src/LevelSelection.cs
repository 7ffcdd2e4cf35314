using UnityEngine;

public class LevelSelection : MonoBehaviour {

	// Level buttons of the first scene; LevelManager in scene 1 shows the saved level.
	public void SelectLevel (int level) {
		PlayerPrefs.SetInt ("CurentLevel", level);
		Application.LoadLevel (1);
	}
}
