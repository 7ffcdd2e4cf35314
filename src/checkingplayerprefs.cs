using UnityEngine;

public class checkingplayerprefs : MonoBehaviour {
	public int Score=0;
	// Use this for initialization
	void Start () {
	
	}
	public void setingscore(){

		print ("Clicked");
		Score=Score+1;
		// Saves this instance's count, which starts from Score, not from the stored value.
		PlayerPrefs.SetInt("Score_",Score);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
