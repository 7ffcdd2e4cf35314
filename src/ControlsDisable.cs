/*
 * Hides the mobile controls while this component is enabled and shows them again when it is
 * disabled.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ControlsDisable : MonoBehaviour
{
    public GameObject MobileControls;
    void OnEnable()
    {

        
        MobileControls.SetActive(false);
        
    }
    void OnDisable()
    {

        
        // Unity also calls this when the object is destroyed, so the controls come back then too.
        MobileControls.SetActive(true);
        
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
