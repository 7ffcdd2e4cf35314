/*
 * Hides the assigned Buttons object while this component is enabled and shows it again when
 * disabled.
 */
using UnityEngine;

public class BuyButtonEnable : MonoBehaviour
{
    public GameObject Buttons;
    private void OnEnable()
    {
        Buttons.SetActive(false);
    }
    private void OnDisable()
    {
        Buttons.SetActive(true);
    }
    private void Update()
    {
    }
}
