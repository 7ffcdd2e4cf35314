/*
 * Handles level UI buttons: it toggles the pause panel, reloads scenes, and keeps a stored
 * completed-level count that Start seeds from the inspector value only when the key is absent.
 */
using UnityEngine;

public class UiC_Controller : MonoBehaviour {

    public int CompleteLevelNum;  
    public GameObject PausePanel;
    void Start() {
		if(IntegrationManager.Instance){
			IntegrationManager.Instance.ShowBanner();
		}

        if (!PlayerPrefs.HasKey("CompleteLevel")) {
            PlayerPrefs.SetInt("CompleteLevel", CompleteLevelNum);
        }
    }


    public void NextButton() {
		// The count only advances when CompleteLevel does not exceed CurentLevel; for example, 3
		// and 3 stores 4, while 5 and 3 leaves it at 5.
		if (PlayerPrefs.GetInt ("CompleteLevel") <= PlayerPrefs.GetInt ("CurentLevel")) {
			print ("before increment "+PlayerPrefs.GetInt("CompleteLevel"));
			PlayerPrefs.SetInt ("CompleteLevel", PlayerPrefs.GetInt ("CompleteLevel") + 1);
			print ("After increment "+PlayerPrefs.GetInt("CompleteLevel"));
		}
    }
    public void MainMenu() {
        // Restores normal time speed before loading scene index 0.
        Time.timeScale = 1;
        Application.LoadLevel(0);
    }
    public void  Resart() {
        Application.LoadLevel(Application.loadedLevel);
    }

    public void  Resume() {
       PausePanel.SetActive(false);
    }

    public void  PauseButtonClick() {
        PausePanel.SetActive(true);
    }

    void Update() {

    }
}
