using UnityEngine;

public class b2 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	    // Whichever of b2 or c3 starts last decides the value left in A1.Truck.
	    A1.Truck=1;		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
