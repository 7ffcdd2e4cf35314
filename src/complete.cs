using UnityEngine;

public class complete : MonoBehaviour {
	public int LevelNum;
	// Use this for initialization
	void OnEnable () {
	    LevelNum=LevelNum+1;
		// LevelNum ends up as the saved score, or 0 if none was saved.
		LevelNum=PlayerPrefs.GetInt("Score_");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
