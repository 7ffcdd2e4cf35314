using UnityEngine;

public class ArrowTowardsEndPoint : MonoBehaviour {

        public GameObject target;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

                // Re-found every frame, replacing any Inspector value; the tag match is
                // case-sensitive.
                target = GameObject.FindGameObjectWithTag("endpoint");
                transform.LookAt(target.transform);
	}
}
