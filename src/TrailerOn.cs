/*
 * Switches the assigned trailer object on each time this component is enabled.
 */
using UnityEngine;

public class TrailerOn : MonoBehaviour
{
    public GameObject TrailerSetOn;
    void OnEnable()
    {
        TrailerSetOn.SetActive(true);
    }
    void Update()
    {
      
    }
}
