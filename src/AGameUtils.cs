using UnityEngine;

// Links opened from the main menu.
public class AGameUtils {
	public const string moreAppsUrl = "https://store.example.com/developer?id=example-games";
	public const string feedbackMailUrl = "mailto:feedback@example.com?subject=Goat%20Game%20Feedback";

	// The store page of the publisher's other games.
	public static void moreAppsLink() {
		Application.OpenURL(moreAppsUrl);
	}

	public static void SendFeedbackMail() {
		Application.OpenURL(feedbackMailUrl);
	}
}
