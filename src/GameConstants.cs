// Keys shared by the menu and the store.
public class GameConstants {
	// PlayerPrefs key of the remove-ads flag; 1 means ads were removed.
	public const string remove_Ads_Preference_Tag = "RemoveAds";
	// The store's product id of the remove-ads purchase.
	public const string string_Tag_For_InApp_Remove_Ads_Preference = "com.example.goatgame.removeads";
}
