using UnityEngine;

public class CallingAds : MonoBehaviour
{
    void OnEnable()
    {
        // Unity treats a missing or destroyed instance as false, so no ad is requested.
        if (IntegrationManager.Instance)
        {
            print("Yes its in");
            IntegrationManager.Instance.ShowAdmobInterstetials();
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
