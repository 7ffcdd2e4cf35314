using UnityEngine;

public class settingCarPosition : MonoBehaviour {
	public GameObject SpawnPoint;
	public GameObject Truck;
	// Use this for initialization
	void Start () {
	    	// Positioning runs 0.1 seconds after Start rather than during it.
	    	Invoke("Starting",0.1f);	
	}

	void Starting () {
		
		// Null without a spawnpoint-tagged object, making the next line throw.
		SpawnPoint=GameObject.FindGameObjectWithTag("spawnpoint");

		Truck.transform.position=SpawnPoint.transform.position;
		Truck.transform.rotation=SpawnPoint.transform.rotation;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
