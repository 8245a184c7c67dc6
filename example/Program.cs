// The host's part: builds the objects the game's scenes would hold, wires their inspector fields,
// runs frames and taps the end screen's buttons, as Unity would with the scenes.
using System.Reflection;
using UnityEngine;

/// <summary>
/// The scenes' set-up, shared with the tests.
/// </summary>
public static class Scenes {

	/// <summary>
	/// The Game Play background: a sprite for each GameObject field of GameMovementScript, the "1"
	/// tiles at x = 0 and the "2" tiles at x = 20.
	/// </summary>
	public static GameMovementScript GamePlay() {
		GameMovementScript movement = new GameObject("Background").AddComponent<GameMovementScript>();
		foreach (FieldInfo field in typeof(GameMovementScript).GetFields()) {
			if (field.FieldType == typeof(GameObject)) {
				GameObject layer = new GameObject(field.Name);
				layer.AddComponent<SpriteRenderer>();
				layer.transform.position = new Vector3(field.Name.EndsWith("2") ? 20f : 0f, 0f, 0f);
				field.SetValue(movement, layer);
			}
		}
		return movement;
	}

	public static GameObject Particles() {
		GameObject particles = new GameObject("Particles");
		particles.AddComponent<ParticleSystem>();
		particles.AddComponent<Renderer>();
		particles.AddComponent<ParticleSystemScript>();
		return particles;
	}

	/// <summary>
	/// The end screen: its manager wired to analytics, the Player's AudioSource, the no-ads button,
	/// the sound button's sprite, and the store on the object tagged "IAP".
	/// </summary>
	public static GameEndManager EndScreen() {
		GameEndManager manager = new GameObject("End Screen").AddComponent<GameEndManager>();
		manager.googleAnalytics = new GameObject("Google Analytics").AddComponent<GoogleAnalyticsV3>();
		manager.Player = new GameObject("Player");
		manager.Player.AddComponent<AudioSource>();
		manager.AdsButton = new GameObject("No Ads Button");
		manager.SoundImage = new GameObject("Sound Button").AddComponent<UISprite>();
		GameObject store = new GameObject("Store");
		store.tag = "IAP";
		store.AddComponent<InAppStore>();
		return manager;
	}
}

public static class Program {

	public static void Main() {
		GameObject particles = Scenes.Particles();
		GameMovementScript movement = Scenes.GamePlay();
		for (int i = 0; i < 600; i++) {
			Engine.Frame();
		}
		Debug.Log("After " + Engine.time + " s: sand1 x = " + movement.sand1.transform.position.x + ", buildingBurj1 x = " + movement.buildingBurj1.transform.position.x);
		Debug.Log("Sky colour: " + movement.background.GetComponent<SpriteRenderer>().color);
		Debug.Log("Particles' sorting layer: " + particles.GetComponent<Renderer>().sortingLayerName);

		Engine.Reset();
		PlayerPrefs.SetInt("YourScore", 42);
		PlayerPrefs.SetInt("Sound", 1);
		GameEndManager end = Scenes.EndScreen();
		Engine.Frame();
		PrintSound(end);
		end.ToggleSound();
		PrintSound(end);
		end.BuyNoAds();
		Debug.Log("Ads pref: " + PlayerPrefs.GetInt("Ads") + ", no-ads button shown: " + end.AdsButton.activeSelf);
		end.OnFacebookButtonClicked();
		end.OnFacebookButtonClicked();
		end.OnTwitterButtonClicked();
		end.OnTwitterButtonClicked();
		Debug.Log("Leaderboard tapped before sign-in:");
		end.ShowLeaderboard();
		Social.localUser.Authenticate(success => Debug.Log("Signed in: " + success));
		end.ShowLeaderboard();
		Input.Press(KeyCode.Escape);
		Engine.Frame();
		Debug.Log("Escape before CanGoBack, level asked for: " + (Application.loadedLevelName ?? "none"));
		GameEndManager.CanGoBack = true;
		Input.Press(KeyCode.Escape);
		Engine.Frame();
		end.Retry();
		end.GoToMainMenu();
	}

	static void PrintSound(GameEndManager end) {
		Debug.Log("Sound sprite: " + end.SoundImage.spriteName + ", muted: " + end.Player.GetComponent<AudioSource>().mute + ", Sound pref: " + PlayerPrefs.GetInt("Sound"));
	}
}
