/*
 * Drives a pause menu by toggling the menu object and Time.timeScale. Leaving a level can raise
 * the saved "CompleteLevel" progress before returning to scene 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class Pause : MonoBehaviour {


	public GameObject PauseMenu;
	public Text ScoreText;
    public int CompleteLevelNum;



	void Start ()
	{
		// Seeds progress only when the key is absent, so saved progress is not overwritten.
		if(!PlayerPrefs.HasKey("CompleteLevel"))
		{
            PlayerPrefs.SetInt("CompleteLevel", CompleteLevelNum);
        }
	}

	

	public void SetPause ()
	{
		//Set pause menu on
		PauseMenu.SetActive(true);
		Time.timeScale = 0f;
	}

	public void Resume()
	{
		//Return on game
		Time.timeScale = 1f; 
		PauseMenu.SetActive(false);
	}

	public void Retry()
	{
		//Reload current level
		Time.timeScale = 1f; 
		Application.LoadLevel(Application.loadedLevel);
	}
    public void Next()
    {
        //Unlock next level and load the first scene
        
        if(PlayerPrefs.GetInt("CompleteLevel") <= PlayerPrefs.GetInt("CurentLevel"))
        {
            print("before increment " + PlayerPrefs.GetInt("CompleteLevel"));

            PlayerPrefs.SetInt("CompleteLevel", PlayerPrefs.GetInt("CompleteLevel") + 1);
            print("After increment " + PlayerPrefs.GetInt("CompleteLevel"));
        }
        // Unpauses first, since a zero timeScale would carry into the loaded scene.
        Time.timeScale = 1f;
        Application.LoadLevel(0);

    }
}
