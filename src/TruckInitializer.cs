/*
 * Polls a static field on A1 each frame and swaps which truck object is active.
 */
using UnityEngine;

public class TruckInitializer : MonoBehaviour {

    public GameObject Truck1;
    public GameObject Truck2;
    public GameObject Truck3;
    void Start() {
    }

    void Update() {
        if (A1.Truck == 1) {
            Truck2.SetActive(true);
			Truck1.SetActive(false);
            // Writing 9 back stops the swap from repeating every frame.
            A1.Truck = 9;
        }
        if (A1.Truck == 2) {
            Truck3.SetActive(true);
			Truck2.SetActive(false);
			Truck1.SetActive(false);
            A1.Truck = 9;
        }
    }
}
