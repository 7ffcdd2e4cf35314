/*
 * On Player contact, shows a completion image that drains over waitTime seconds, then after 2
 * seconds hides the CityBus-tagged bus and shows Cam, and 3 seconds later shows the CompleteGameP
 * panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameComplete : MonoBehaviour {
	public Image cooldown;
	public GameObject CompleteImage;
	public GameObject CompleteGameP;
	bool completegame;

	public GameObject Cam;
	public GameObject Bus_;

	public float waitTime = 30f;
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			print ("thats it");
			CompleteImage.SetActive (true);
			completegame = true;
			Invoke("GameCompletePanel_",2);


		}

	}

	void GameCompletePanel_(){
		Bus_ = GameObject.FindGameObjectWithTag("CityBus");
		Bus_.SetActive(false);
		Cam.SetActive (true);
		Invoke("Cam_On",3);
	}
	void Cam_On(){
		CompleteGameP.SetActive (true);
	}
	
	// Update is called once per frame
	void Update () {
		if(completegame){
			cooldown.fillAmount -= 1/waitTime * Time.deltaTime;

		}
		// Image clamps fillAmount at 0, so this exact comparison is met once the drain finishes.
		if (cooldown.fillAmount == 0f){
			CompleteImage.SetActive (false);
		}
	}
}
