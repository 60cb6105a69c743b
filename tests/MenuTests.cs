/*
 * Checks the main menu: the play button, the escape exit dialog, ads, the remove-ads purchase and
 * the two link buttons. Ad, store and link activity is read from the standard output SceneTest
 * captures, so tests clear that buffer before the part they check, and set the remove-ads pref
 * before Open when the menu must start with ads off.
 */
using System;
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest {
	[Fact]
	public void PlayLoadsModeSelection() {
		Open(Scenes.Menu);
		Do("click PlayButton");
		Assert.Equal("Mode Selection", Application.loadedLevelName);
	}

	[Fact]
	public void EscapeOpensExitDialogWithInterstitialWhileAdsAreOn() {
		Open(Scenes.Menu);
		Do("key Escape");
		Assert.NotNull(Find("ExitDialog"));
		// With the flag unset, the exit dialog comes with an interstitial ad.
		Assert.Contains("ad: interstitial shown", output.ToString());
		Do("click NoButton");
		Assert.Null(Find("ExitDialog"));

		PlayerPrefs.SetInt(GameConstants.remove_Ads_Preference_Tag, 1);
		Open(Scenes.Menu);
		// Cleared after Open, so only the escape and yes clicks are checked: no interstitial, and
		// the game quits.
		output.GetStringBuilder().Clear();
		Do("key Escape", "click YesButton");
		Assert.DoesNotContain("interstitial", output.ToString());
		Assert.True(Engine.quit);
	}

	[Fact]
	public void AdsStartOnlyWhileNotRemoved() {
		MoPubAds._interstitialOnSelectionId = Guid.NewGuid().ToString();
		Open(Scenes.Menu);
		Do("key Escape");
		Assert.Contains("ad: banner shown at TopLeft", output.ToString());
		Assert.Contains("ad: interstitial shown", output.ToString());

		PlayerPrefs.SetInt(GameConstants.remove_Ads_Preference_Tag, 1);
		// Cleared before Open here, so the check covers start-up: no ad output at all and no
		// remove-ads button.
		output.GetStringBuilder().Clear();
		Open(Scenes.Menu);
		Assert.DoesNotContain("ad:", output.ToString());
		Assert.Null(Find("RemoveAdsButton"));
	}

	[Fact]
	public void RemoveAdsAsksTheStoreOnlyWhileFlagIsZero() {
		Open(Scenes.Menu);
		Do("click RemoveAdsButton", "click RestoreButton");
		// With flag 0 both buttons ask the store, which reports nothing bought; the flag and
		// button stay.
		Assert.Contains("was not purchased", output.ToString());
		Assert.Contains("no purchase to restore", output.ToString());
		Assert.Equal(0, PlayerPrefs.GetInt(GameConstants.remove_Ads_Preference_Tag));
		Assert.NotNull(Find("RemoveAdsButton"));

		// A completed purchase sets the flag to 1, hides the button and removes the banner.
		IAPPlugin.CompletePurchaseForTest(GameConstants.string_Tag_For_InApp_Remove_Ads_Preference);
		Assert.Equal(1, PlayerPrefs.GetInt(GameConstants.remove_Ads_Preference_Tag));
		Assert.Null(Find("RemoveAdsButton"));
		Assert.Contains("ad: banner removed", output.ToString());

		// Any flag other than 0 leaves the store alone.
		PlayerPrefs.SetInt(GameConstants.remove_Ads_Preference_Tag, 2);
		Open(Scenes.Menu);
		output.GetStringBuilder().Clear();
		Do("click RemoveAdsButton", "click RestoreButton");
		// No store output at all for flag 2.
		Assert.DoesNotContain("store:", output.ToString());
	}

	[Fact]
	public void MoreAppsAndFeedbackOpenTheirLinks() {
		Open(Scenes.Menu);
		Do("click MoreAppsButton", "click FeedbackButton");
		Assert.Contains("open: " + AGameUtils.moreAppsUrl, output.ToString());
		Assert.Contains("open: " + AGameUtils.feedbackMailUrl, output.ToString());
	}
}
