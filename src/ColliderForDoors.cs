/*
 * On first trigger entry by any collider, shows the door-opening and second-point objects and
 * hides the previous doors.
 */
using UnityEngine;

public class ColliderForDoors : MonoBehaviour
{
    public GameObject DoorOpenning;
    public GameObject PreviousDoors;
    public GameObject SecondPoint;
    private void OnTriggerEnter()
    {
        DoorOpenning.SetActive(true);
        PreviousDoors.SetActive(false);
        SecondPoint.SetActive(true);
        // Destroying itself makes the swap happen only once.
        Destroy(this.gameObject);
    }
    void Update()
    {
        
    }
}
