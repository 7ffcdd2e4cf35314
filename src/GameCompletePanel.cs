using UnityEngine;

public class GameCompletePanel : MonoBehaviour {

	public GameObject GameComplete;
	// Use this for initialization
	void Start () {
	
	}
	void OnTriggerEnter(Collider other)
	{
		// A Player entry shows the end screen; nothing here hides it again.
		if (other.gameObject.tag == "Player")
		{
			GameComplete.SetActive(true);
			print ("EndPoint");
		}
		
	}
	// Update is called once per frame
	void Update () {
	
	}
}
