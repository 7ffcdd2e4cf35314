/*
 * Each frame mirrors two static flags into three text objects: 1 shows a text and 0 hides it, and
 * any other value leaves it as it is. Start also requests an interstitial ad from the shared
 * IntegrationManager.
 */
using UnityEngine;

public class TextChecking : MonoBehaviour {

    public GameObject tEXTThousand;
    public GameObject tEXTFiveHundred;
    public GameObject tEXTThreeHundred;
	public GameObject ControlPanel;
    void Start() {
		// The instance check skips the ad request when no manager exists.
		if(IntegrationManager.Instance){
			print("Yes Its In");
			IntegrationManager.Instance.ShowAdmobInterstetials();
		}	
    }

    void OnEnable() {
		
    }

  public void Control_(){
    ControlPanel.SetActive (true);
  }
    void Update() {
        if (textshowing.YellowCar == 1) {
            tEXTThreeHundred.SetActive(true);
        }
        if (textshowing.YellowCar == 0) {
            tEXTThreeHundred.SetActive(false);
        }
        if (textshowingagain.whitecar == 1) {
            tEXTFiveHundred.SetActive(true);
        }
        if (textshowingagain.whitecar == 0) {
            tEXTFiveHundred.SetActive(false);
        }
        if (textshowing.YellowCar == 1) {
            tEXTThousand.SetActive(true);
        }
        if (textshowing.YellowCar == 0) {
            tEXTThousand.SetActive(false);
        }
    }
}
