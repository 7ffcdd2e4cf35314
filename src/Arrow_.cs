using UnityEngine;

public class Arrow_ : MonoBehaviour {

    public GameObject target;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        // Needs the exact tag "EndPoint"; objects tagged "endpoint" are not matched.
        target = GameObject.FindGameObjectWithTag("EndPoint");
        transform.LookAt(target.transform);
    }
}
