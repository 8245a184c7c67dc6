/*
 * Drives the end screen from Scenes.EndScreen through its opening frame, buttons and Escape key,
 * and checks the sprite, mute flag, prefs, loaded level and log lines each leaves. SceneTest's
 * constructor gives every test an empty engine and a fresh log.
 */
using UnityEngine;
using Xunit;

public class EndScreenTests : SceneTest {

	/// <summary>
	/// Runs one frame so the manager's Awake and Start, where it has them, run before anything is
	/// tapped.
	/// </summary>
	static GameEndManager Open() {
		GameEndManager end = Scenes.EndScreen();
		Engine.Frame();
		return end;
	}

	static void AssertSound(GameEndManager end, string sprite, bool muted) {
		Assert.Equal(sprite, end.SoundImage.spriteName);
		Assert.Equal(muted, end.Player.GetComponent<AudioSource>().mute);
	}

	[Theory]
	[InlineData(0, "sound_bt_mute", true)]
	[InlineData(1, "sound_bt", false)]
	[InlineData(2, "as it was", true)]
	public void OpeningSetsTheSoundButtonFromItsPref(int pref, string sprite, bool muted) {
		PlayerPrefs.SetInt("Sound", pref);
		GameEndManager end = Scenes.EndScreen();
		// Presetting the sprite and mute before the first frame lets the pref-2 case show that
		// opening leaves both alone when the pref is neither 0 nor 1.
		end.SoundImage.spriteName = "as it was";
		end.Player.GetComponent<AudioSource>().mute = true;
		Engine.Frame();
		AssertSound(end, sprite, muted);
	}

	[Fact]
	public void OpeningWithAdsPref1HidesTheNoAdsButtonAndResetsCanGoBack() {
		PlayerPrefs.SetInt("Ads", 1);
		// Set true first so the assertion shows that opening turns it back to false.
		GameEndManager.CanGoBack = true;
		GameEndManager end = Open();
		Assert.False(end.AdsButton.activeSelf);
		Assert.False(GameEndManager.CanGoBack);
	}

	[Fact]
	public void ToggleSoundFlipsTheSpriteThePrefAndTheMuteTogether() {
		PlayerPrefs.SetInt("Sound", 1);
		GameEndManager end = Open();
		end.ToggleSound();
		AssertSound(end, "sound_bt_mute", true);
		Assert.Equal(0, PlayerPrefs.GetInt("Sound"));
		end.ToggleSound();
		AssertSound(end, "sound_bt", false);
		Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
		// With a pref of 2, a tap changes nothing: the sprite and mute keep the last tap's state,
		// and the pref stays 2.
		PlayerPrefs.SetInt("Sound", 2);
		end.ToggleSound();
		AssertSound(end, "sound_bt", false);
		Assert.Equal(2, PlayerPrefs.GetInt("Sound"));
	}

	[Fact]
	public void RetryAndMainMenuLoadTheirLevelsAfterTheirScreenHits() {
		GameEndManager end = Open();
		end.Retry();
		end.GoToMainMenu();
		// The exact list also shows that opening the screen logs nothing.
		Assert.Equal(new[] { "Screen hit: OnRetryButtonClicked", "LoadLevel: Game Play", "Screen hit: OnMainMenuButtonClicked", "LoadLevel: Title Screen" }, Lines());
	}

	[Fact]
	public void EscapeLoadsSelectionOnlyOnceCanGoBackIsTrue() {
		Open();
		// A press only counts in the frame after it, because Input.NextFrame moves it into the
		// keys that GetKeyDown reads.
		Input.Press(KeyCode.Escape);
		Engine.Frame();
		Assert.Null(Application.loadedLevelName);
		GameEndManager.CanGoBack = true;
		Input.Press(KeyCode.Escape);
		Engine.Frame();
		Assert.Equal("Selection", Application.loadedLevelName);
	}

	[Fact]
	public void BuyNoAdsReachesTheStoreAndComesBackUnpaid() {
		GameEndManager end = Open();
		end.BuyNoAds();
		Assert.Equal(new[] { "Screen hit: OnBuyNoAdsButtonClicked", "Store: the no-ads purchase did not go through" }, Lines());
		Assert.Equal(0, PlayerPrefs.GetInt("Ads"));
	}

	[Fact]
	public void FacebookLogsInOnTheFirstTapAndSharesTheStoredScoreOnTheNext() {
		PlayerPrefs.SetInt("YourScore", 1234);
		GameEndManager end = Open();
		end.OnFacebookButtonClicked();
		Assert.True(FacebookAndroid.isSessionValid());
		Assert.DoesNotContain("I scored", string.Join("\n", Lines()));
		end.OnFacebookButtonClicked();
		Assert.Contains("Facebook: shared name: I scored 1234 in", string.Join("\n", Lines()));
	}

	[Fact]
	public void TwitterLogsInOnTheFirstTapAndPostsTheStoredScoreOnTheNext() {
		PlayerPrefs.SetInt("YourScore", 1234);
		GameEndManager end = Open();
		end.OnTwitterButtonClicked();
		Assert.True(TwitterAndroid.isLoggedIn());
		Assert.DoesNotContain("I scored", string.Join("\n", Lines()));
		end.OnTwitterButtonClicked();
		Assert.Contains("Twitter: posted I scored 1234 in", string.Join("\n", Lines()));
	}

	[Fact]
	public void LeaderboardOpensOnlyForASignedInUser() {
		GameEndManager end = Open();
		end.ShowLeaderboard();
		Assert.Empty(Lines());
		Social.localUser.Authenticate(success => { });
		end.ShowLeaderboard();
		Assert.Equal(new[] { "Leaderboard opened" }, Lines());
	}
}
