using UnityEngine;

public class FailWater : MonoBehaviour {

	public GameObject FailPanel_;
	
	void OnTriggerEnter(Collider other)
	{
		// Only colliders tagged Fail trigger the panel; repeated entries just re-activate it.
		if (other.gameObject.tag == "Fail")
		{
			FailPanel_.SetActive(true);
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
}
