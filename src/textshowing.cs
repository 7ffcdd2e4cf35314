using UnityEngine;

public class textshowing : MonoBehaviour {
	/// <summary>
	/// Static, so all instances share one flag; disabling any one clears it.
	/// </summary>
	public static int YellowCar=0;
	// Use this for initialization
	void OnEnable () {
		YellowCar=1;
	}
	void OnDisable(){
		YellowCar=0;
	}
	// Update is called once per frame
	void Update () {
		
	}
}
