// Stand-in for the in-app store on the object tagged "IAP": no purchase goes through, so the "Ads"
// pref is left as it is.
using UnityEngine;

public class InAppStore : MonoBehaviour {

	void buyNoAds() {
		Debug.Log("Store: the no-ads purchase did not go through");
	}
}
