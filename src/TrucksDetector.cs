/*
 * Shows the fail panel when a collider tagged GameFail enters a trigger on this object.
 */
using UnityEngine;

public class TrucksDetector : MonoBehaviour {

    public GameObject GameFail;
    void OnTriggerEnter(Collider other) {
        if (other.gameObject.tag == "GameFail") {
            GameFail.SetActive(true);
            print("GameFail");
        }
    }
}
