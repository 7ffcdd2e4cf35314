using UnityEngine;

public class LevelManager : MonoBehaviour {

	public GameObject[] Levels;
	int CurrentLevel_;

	// Use this for initialization
	void Start () {
				
		// Key spelling must match exactly wherever the level is saved.
		CurrentLevel_ = PlayerPrefs.GetInt ("CurentLevel");
		print ("unlocking level number "+ CurrentLevel_);



			for (int i = 0; i< Levels.Length; i++) {
				Levels [i].SetActive (false);

			}

		// Saved level numbers start at 1, so level N is Levels[N-1].
		Levels[CurrentLevel_-1].SetActive(true);



		print ("unlocking level number Array Index"+ Levels [CurrentLevel_-1]) ;


	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
