/*
 * Checks Timer and the screen and network helpers in Utils. Every frame here is 0.1 s, so
 * Frames(15) is 1.5 s; tests compare elapsed times to three decimals against such sums. The Utils
 * test switches the screen to 1920×1080 and always restores the default 960×640 afterwards.
 */
using UnityEngine;
using Xunit;

public class TimerUtilsTests : SceneTest {
	static void Frames(int count) {
		for (int i = 0; i < count; i++) Engine.Frame(0.1f);
	}

	static Timer NewTimer() {
		Application.LoadLevel("Timer");
		Engine.Frame(0.1f);
		return new GameObject("Timer").AddComponent<Timer>();
	}

	[Fact]
	public void TimerCountsPausesAndStops() {
		Timer timer = NewTimer();
		// An unstarted timer reports -1.
		Assert.Equal(-1, timer.GetElapsedTime());
		Frames(15);
		timer.StartTimer();
		Frames(15);
		// 1.5 s elapsed reads as 1 whole second.
		Assert.Equal(1, timer.GetElapsedTime());
		Assert.Equal(1.5f, timer.GetElapsedSeconds(), 3);

		timer.pause();
		// The second spent paused is not counted; after resume, 1.5 + 0.5 = 2.
		Frames(10);
		Assert.Equal(1.5f, timer.GetElapsedSeconds(), 3);
		Assert.False(timer.Toggle());
		timer.resume();
		Frames(5);
		Assert.Equal(2f, timer.GetElapsedSeconds(), 3);

		// Decrement adds time and Increment removes it: 2 + 1 = 3, then 3 − 2.5 = 0.5.
		timer.Decrement(1);
		Assert.Equal(3f, timer.GetElapsedSeconds(), 3);
		timer.Increment(2.5f);
		Assert.Equal(0.5f, timer.GetElapsedSeconds(), 3);
		// start moved past now: the timer resets and stops
		timer.Increment(2);
		Assert.False(timer.isStarted);

		timer.StartTimer();
		// A large decrement also leaves the timer stopped.
		timer.Decrement(100);
		Assert.False(timer.isStarted);

		timer.StartTimer();
		timer.Stop();
		Frames(20);
		Assert.False(timer.isStarted);
		Assert.False(timer.Toggle());
	}

	[Fact]
	public void TimerTogglesOncePerPeriod() {
		Timer timer = NewTimer();
		timer.SetTimeDuration(2);
		timer.StartTimer();
		int toggles = 0;
		// 55 frames are 5.5 s, so a 2 s period toggles at 2 s and 4 s: two toggles.
		for (int i = 0; i < 55; i++) {
			Frames(1);
			if (timer.Toggle()) toggles++;
		}
		Assert.Equal(2, toggles);
	}

	[Fact]
	public void UtilsScalesToTheScreenAndReadsReachability() {
		Screen.width = 1920;
		Screen.height = 1080;
		try {
			// X scales by 1920/960 = 2 and Y by 1080/640 = 1.6875, so 320 becomes 540.
			Assert.Equal(960f, Utils.getX(480), 3);
			Assert.Equal(540f, Utils.getY(320), 3);
			Assert.Equal(960f, Utils.percX(480), 3);
			// 1.185 is the aspect ratio 1920/1080 divided by 960/640; x position 3 becomes 3.556,
			// x scale 1.185, y scale unchanged.
			Assert.Equal(1.185f, Utils.getVector3(new Vector3(1, 2, 3)).x, 3);
			Transform box = new GameObject("Box").transform;
			box.localPosition = new Vector3(3, 4, 5);
			Utils.makeMultiresObject(box);
			Assert.Equal(3.556f, box.localPosition.x, 3);
			Assert.Equal(1.185f, box.localScale.x, 3);
			Assert.Equal(1f, box.localScale.y, 3);
		} finally {
			Screen.width = 960;
			Screen.height = 640;
		}
		// At the default 960×640 the factor is 1.
		Assert.Equal(1f, Utils.getMultiObjectY(new GameObject("Box").transform), 3);
		Application.internetReachability = NetworkReachability.NotReachable;
		Assert.False(Utils.isInternetConnected());
		Application.internetReachability = NetworkReachability.ReachableViaCarrierDataNetwork;
		Assert.True(Utils.isInternetConnected());
	}
}
