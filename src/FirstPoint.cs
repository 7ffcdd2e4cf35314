/*
 * On Player contact, shows a draining completion image, then after 3 seconds hides the
 * CityBus-tagged bus and shows Camera; 3 seconds later it restores the bus and hides Camera and
 * First_Point.
 */
using UnityEngine;
using UnityEngine.UI;

public class FirstPoint : MonoBehaviour {
	public Image cooldown;
	public GameObject CompleteImage;

	public GameObject Camera;
	bool completegame;

	public GameObject Bus;
	public GameObject DoorDetection;

	public GameObject First_Point;


	public float waitTime = 30f;
	
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			print ("thats it");
			CompleteImage.SetActive (true);
			completegame = true;
			Invoke("GameCompletePanel_",3);
			
			
		}
		
	}
	void GameCompletePanel_(){
		DoorDetection.SetActive (true);
		Bus = GameObject.FindGameObjectWithTag("CityBus");
		Bus.SetActive(false);
		Camera.SetActive (true);
		Invoke("CamOff_",3);
	}
	void CamOff_(){
		Bus.SetActive(true);
		Camera.SetActive (false);
		First_Point.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
		if(completegame){
			// At waitTime 30 the fill falls 1/30 per second, so a full image empties in 30
			// seconds.
			cooldown.fillAmount -= 1/waitTime * Time.deltaTime;
			
		}
		if (cooldown.fillAmount == 0f){
			CompleteImage.SetActive (false);
		}
	}
}
