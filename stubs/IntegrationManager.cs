// Stand-in for the game's ad integration (interstitials and a banner), an ad service that is not
// rebuilt here: it shows no ad, it prints each request so that a run shows it.
using UnityEngine;

public class IntegrationManager : MonoBehaviour {
	public static IntegrationManager Instance;

	void Awake () {
		Instance = this;
	}

	public void ShowAdmobInterstetials () {
		print ("IntegrationManager: interstitial requested");
	}

	public void ShowBanner () {
		print ("IntegrationManager: banner requested");
	}
}
