// Stand-in for the Google Analytics plug-in (not its code): screens go to the log.
using UnityEngine;

public class GoogleAnalyticsV4 {
	static GoogleAnalyticsV4 instance;

	public static GoogleAnalyticsV4 getInstance() {
		if (instance == null) instance = new GoogleAnalyticsV4();
		return instance;
	}

	public void LogScreen(string title) { Debug.Log("analytics: screen " + title); }
}
