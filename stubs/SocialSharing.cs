// Stand-in for the social sharing plug-in's FacebookAndroid and TwitterAndroid: logging in opens a
// session at once, and a share or a status is logged, not posted.
using System.Collections.Generic;
using UnityEngine;

public static class FacebookAndroid {

	static bool sessionValid;

	public static bool isSessionValid() {
		return sessionValid;
	}

	public static void loginWithReadPermissions(string[] permissions) {
		sessionValid = true;
		Debug.Log("Facebook: logged in with " + string.Join(", ", permissions));
	}

	public static void showFacebookShareDialog(Dictionary<string, object> parameters) {
		List<string> post = new List<string>();
		foreach (KeyValuePair<string, object> parameter in parameters) {
			post.Add(parameter.Key + ": " + parameter.Value);
		}
		Debug.Log("Facebook: shared " + string.Join("; ", post));
	}
}

public static class TwitterAndroid {

	static bool loggedIn;

	public static bool isLoggedIn() {
		return loggedIn;
	}

	public static void showLoginDialog() {
		loggedIn = true;
		Debug.Log("Twitter: logged in");
	}

	public static void postStatusUpdate(string status) {
		Debug.Log("Twitter: posted " + status);
	}
}
