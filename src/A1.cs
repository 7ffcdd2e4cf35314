/*
 * Keeps a static Truck value shared by all instances; each instance's Start resets it to zero.
 */
using UnityEngine;

public class A1 : MonoBehaviour {
public static int Truck;

	void Start () {
		Truck = 0;
	}
	
	void Update () {
	
	}
}
