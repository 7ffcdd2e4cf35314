/*
 * Applies saved settings at scene start, where the value 3 means on for ambient sound, the overlay
 * and bloom.
 */
using UnityEngine;
using System.Collections;

public class SettingsLoader : MonoBehaviour {

    public AudioSource AmbiantSound;
    public GameObject overlay;
    [Header("You need edit script for Amplify Color support")]
    public Camera mainCamera;

    IEnumerator Start()
    {
        if (!mainCamera)
        {
            mainCamera = Camera.main;
        }

        // A missing key reads as 0, so sound stays stopped until 3 is saved.
        if (PlayerPrefs.GetInt("AmbientSound") == 3)
        {
            AmbiantSound.Play();
        }
        else
        {
            AmbiantSound.Stop();
        }
        // The overlay is only ever hidden here, never shown.
        if (PlayerPrefs.GetInt("Overlay") != 3)
        {
            overlay.SetActive(false);
        }

        // Bloom is applied after the first frame ends, on the assigned camera or else Camera.main.
        yield return new WaitForEndOfFrame();

        //Bloom on/off
        if (mainCamera)
        {
            if (PlayerPrefs.GetInt("Bloom") == 3)
            {
                mainCamera.GetComponent<Kino.Bloom>().enabled = true;
            }
            else
            {
                mainCamera.GetComponent<Kino.Bloom>().enabled = false;
            }
  
        }

    }
}
