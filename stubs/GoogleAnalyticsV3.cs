// Stand-in for the Google Analytics plug-in: a screen hit is logged with its screen name, not sent.
using UnityEngine;

public class GoogleAnalyticsV3 : MonoBehaviour {

	public void LogScreen(AppViewHitBuilder builder) {
		Debug.Log("Screen hit: " + builder.GetScreenName());
	}
}

public class AppViewHitBuilder {

	string screenName;

	public AppViewHitBuilder SetScreenName(string screenName) {
		this.screenName = screenName;
		return this;
	}

	public string GetScreenName() {
		return screenName;
	}
}
