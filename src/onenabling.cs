using UnityEngine;

public class onenabling : MonoBehaviour {
	public int scored=0;
	// Use this for initialization
	void OnEnable () {
		// Read on every enable, so clicks saved while disabled show up; 0 if unsaved.
		scored=PlayerPrefs.GetInt("Score_");
		print ("Score "+(scored));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
