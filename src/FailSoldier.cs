using UnityEngine;

public class FailSoldier : MonoBehaviour {

	public GameObject FailPanel;

	// Use this for initialization
	void Start () {
	
	}

	/// <summary>
	/// Soldier-tagged colliders show the fail panel; nothing here ever hides it.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Soldier")
		{
			FailPanel.SetActive(true);
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
}
