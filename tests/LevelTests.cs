/*
 * Drives level scenes through the SceneTest helpers and checks the game's behaviour only from
 * outside: objectives, scoring and completion, goat movement and jumps, slow-down spots,
 * path-walking animals, the hunter, hurdles and sorting order. Each test opens a level, feeds
 * player commands through Do, advances frames with Program.Run, then reads positions, animation
 * names, TextMesh texts and PlayerPrefs. Hit is the shared way to make the goat touch something:
 * boxes overlap when their centres are closer than half their summed sizes, so sharing a position
 * always counts.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : SceneTest {
	/// <summary>
	/// Looked up by name on every use, so it follows whichever level scene is currently loaded.
	/// </summary>
	static GameObject Goat { get { return Find("Goat"); } }

	/// <summary>
	/// Places on the plane y = 0, the ground the character controller clamps to.
	/// </summary>
	static void Put(GameObject g, float x, float z) { g.transform.position = new Vector3(x, 0, z); }

	// The goat runs into the target: their boxes overlap from the next frame.
	static void Hit(GameObject target) {
		Goat.transform.position = target.transform.position;
		Program.Run(1);
		// Moving back to the origin ends the contact, so a second Hit on the same target starts a
		// fresh contact; the count-once test depends on this.
		Put(Goat, 0, 0);
		Program.Run(1);
	}

	/// <summary>
	/// Dismissing the objectives dialog is what enables the joystick and starts the game timer, as
	/// the first test shows.
	/// </summary>
	static void Play(int level) {
		Open(Scenes.Level, level);
		Do("click PlayButton");
	}

	[Fact]
	public void ObjectivesDialogShowsTheLevelsTargets() {
		Open(Scenes.Level, 2);
		// The dialog icons sit on the level's place markers; level 2 asks for two lions, two deer
		// and one vehicle, and no fence.
		Assert.Equal(Find("place1").transform.position, Find("LionIcon").transform.position);
		Assert.Equal(Find("place3").transform.position, Find("VehicleIcon").transform.position);
		Assert.Equal(new[] { "x2", "x2", "x1" }, new[] { Text("LionIcon"), Text("DeerIcon"), Text("VehicleIcon") });
		Assert.Null(Find("FenceIcon"));
		Assert.False(Find("JoyStick").GetComponent<JoyStick>().joystickEnabled);

		Do("click PlayButton");
		Assert.Null(Find("ObjectivesDialog"));
		Assert.NotNull(Find("GameTimer"));
		Assert.True(Find("JoyStick").GetComponent<JoyStick>().joystickEnabled);

		// After one lion hit the reopened dialog shows progress as hits/needed, and the joystick
		// is switched off again while it is open.
		Hit(All("LION")[0]);
		Do("click HelpButton");
		Assert.Equal("1/2", Text("LionIcon"));
		Assert.False(Find("JoyStick").GetComponent<JoyStick>().joystickEnabled);

		Do("click PlayButton");
		// Taken from Engine.objects by name and switched on; while the pause dialog is open the
		// help button must not bring back the objectives.
		Engine.objects.First(o => o.name == "PauseDialog").SetActive(true);
		Do("click HelpButton");
		Assert.Null(Find("ObjectivesDialog"));

		// Level 0 has no objectives at all: no dialog, no help button, and the joystick starts
		// enabled.
		Open(Scenes.Level, 0);
		Assert.Null(Find("ObjectivesDialog"));
		Assert.Null(Find("HelpButton"));
		Assert.True(Find("JoyStick").GetComponent<JoyStick>().joystickEnabled);
	}

	[Fact]
	public void TargetHitCountsOnceAndScores() {
		Play(2);
		// a score or controller switched off and on again still counts
		foreach (GameObject g in new[] { Find("Score"), Find("GameController") }) {
			g.SetActive(false);
			g.SetActive(true);
		}
		GameObject lion = All("LION")[0];
		// The second Hit on the same lion adds nothing: both the shown score and the saved pref
		// stay at 20.
		Hit(lion);
		Hit(lion);
		Assert.Equal("20", Find("Score").GetComponent<TextMesh>().text);
		Assert.Equal(20, PlayerPrefs.GetInt("scoreValue"));

		// Ninjas are not counted in level 2, but score.
		Hit(Find("Ninja"));
		// The ninja adds 50 to the score, 20 + 50 = 70, while the lion, deer and vehicle counts
		// stay at 1/2, 0/2 and 0/1.
		Assert.Equal(70, PlayerPrefs.GetInt("scoreValue"));
		Do("click HelpButton");
		Assert.Equal(new[] { "1/2", "0/2", "0/1" }, new[] { Text("LionIcon"), Text("DeerIcon"), Text("VehicleIcon") });
	}

	[Fact]
	public void LastTargetCompletesTheLevel() {
		Play(1);
		Hit(All("LION")[0]);
		Hit(All("Deer new2")[0]);
		// Level 1 needs one lion and two deer: after two of three hits the level scene is still
		// loaded, and the third switches to Game Over.
		Assert.Equal(Scenes.Level, Application.loadedLevelName);
		Hit(All("Deer new2")[1]);
		Assert.Equal("Game Over", Application.loadedLevelName);
		Assert.Equal(40, PlayerPrefs.GetInt("Earning"));
		Assert.Equal("LevelComplete", PlayerPrefs.GetString("GameOver"));
	}

	[Fact]
	public void StickMovesAndTurnsTheGoatAndJumpsLiftIt() {
		Play(2);
		// A drag 20 pixels from the touch point walks the goat about one unit along z in a second.
		Do("touch 480 320", "drag 480 340", "wait 1");
		Assert.Equal("Walk", Goat.animation.playing);
		float walked = Goat.transform.position.z;
		Assert.InRange(walked, 0.9f, 1.1f);
		// An 80 pixel drag runs instead, about four units in the next second.
		Do("drag 480 400", "wait 1");
		Assert.Equal("Run", Goat.animation.playing);
		Assert.InRange(Goat.transform.position.z - walked, 3.8f, 4.2f);
		// A drag below the touch point moves the goat back, ending roughly 1.5 units short of
		// where the run stopped.
		Do("drag 480 290", "wait 1");
		Assert.InRange(Goat.transform.position.z - walked, 2.2f, 2.8f);
		// A sideways drag turns the goat so its forward points toward +x.
		Do("drag 580 320", "wait 1");
		Assert.True(Goat.transform.forward.x > 0.4f);
		Do("release");
		Assert.Equal("Idled", Goat.animation.playing);

		Do("key Space");
		Assert.Equal("Attack Jump", Goat.animation.playing);
		Assert.True(Goat.transform.position.y > 0);
		Do("wait 1", "click JumpButton");
		Assert.True(Goat.transform.position.y > 0);

		// With the objectives dialog reopened, the jump button leaves the landed goat on the
		// ground and idle.
		Do("wait 1", "click HelpButton", "click JumpButton");
		Assert.Equal(0, Goat.transform.position.y);
		Assert.Equal("Idled", Goat.animation.playing);

		// after standing a while, a step off a ledge falls from rest
		Goat.transform.position = new Vector3(0, 2, 0);
		// From y = 2 one frame drops it less than 0.1, so the fall starts at zero vertical speed,
		// not with speed left from the earlier jumps.
		Program.Run(1);
		Assert.True(Goat.transform.position.y > 1.9f);
	}

	[Fact]
	public void HurdleAndWaterSlowTimeUntilItComesBack() {
		Play(2);
		Put(Goat, -12, 25);
		// Moving into the first spot plays Attack and slows time to 0.6; the second spot slows it
		// to 0.9; each returns to 1 once the goat stops or leaves.
		Do("touch 480 320", "drag 480 400");
		Assert.Equal("Attack", Goat.animation.playing);
		Assert.Equal(0.6f, Time.timeScale);
		Do("release", "wait 1");
		Assert.Equal(1f, Time.timeScale);

		Put(Goat, -20, 5);
		Do("wait 0.1");
		Assert.Equal(0.9f, Time.timeScale);
		Put(Goat, 0, 0);
		Do("wait 1");
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void AnimalsNearTheGoatRunTheirPathsOthersRest() {
		Play(2);
		GameObject lion = All("LION")[0];
		Way_Points walker = lion.GetComponent<Way_Points>();
		// Re-placed every frame so the goat stays 3 units along x from the lion while it moves.
		for (int i = 0; i < 90; i++) {
			Put(Goat, lion.transform.position.x + 3, lion.transform.position.z);
			Program.Run(1);
		}
		Assert.True(walker.enabled);
		Assert.Equal("run", lion.animation.playing);
		Assert.NotEqual("node1", walker.objectToMoveTowards.name);
		// A deer far from the goat keeps its path walker off and plays Eating.
		Assert.False(All("Deer new2")[0].GetComponent<Way_Points>().enabled);
		Assert.Equal("Eating", All("Deer new2")[0].animation.playing);

		Put(Goat, 0, 0);
		Program.Run(1);
		// Recorded one frame after the goat leaves: the lion must not move from here at all over
		// the next second.
		Vector3 stopped = lion.transform.position;
		Do("wait 1");
		Assert.False(walker.enabled);
		Assert.Equal(stopped, lion.transform.position);
		Assert.Equal("idle", lion.animation.playing);

		// a circular path visits its last node; an open one stays at it
		HashSet<string> targets = new HashSet<string>();
		for (int i = 0; i < 900; i++) {
			// Node names are collected only during the first, circular half; in the open second
			// half the walker must end on index 3, the last of node1 to node4.
			if (i == 450) walker.path.isCircular = false;
			Put(Goat, lion.transform.position.x + 3, lion.transform.position.z);
			Program.Run(1);
			if (i < 450) targets.Add(walker.objectToMoveTowards.name);
		}
		Assert.Contains("node4", targets);
		Assert.Equal(3, walker.currentNodeIndex);
	}

	[Fact]
	public void HunterShootsAGoatStandingNear() {
		Play(2);
		Put(Goat, 33, -20);
		// Standing near the hunter, the goat is alive at 1.9 s and shot by 2.1 s; the scene
		// switches to Game Over between 1 and 1.2 s after the bullet check.
		Do("wait 1.9");
		Assert.True(Goat.GetComponent<wolf>().enabled);
		Do("wait 0.2");
		Assert.False(Goat.GetComponent<wolf>().enabled);
		Assert.Equal("Death", Goat.animation.playing);
		Assert.NotNull(Find("Bullet(Clone)"));
		Do("wait 0.5");
		Assert.Null(Find("Bullet(Clone)"));
		Do("wait 0.5");
		Assert.Equal(Scenes.Level, Application.loadedLevelName);
		Do("wait 0.2");
		Assert.Equal("Game Over", Application.loadedLevelName);
		Assert.Equal("over", PlayerPrefs.GetString("GameOver"));

		// A goat running from this spot for four seconds is not shot and the level stays loaded.
		Play(2);
		Put(Goat, 27, -27);
		Do("touch 480 320", "drag 480 420", "wait 4");
		Assert.True(Goat.GetComponent<wolf>().enabled);
		Assert.Equal(Scenes.Level, Application.loadedLevelName);

		// a goat that stands near, then leaves before the shot, is spared
		Do("release");
		Put(Goat, 33, -20);
		Do("wait 1");
		Put(Goat, 0, 0);
		Do("wait 2");
		Assert.True(Goat.GetComponent<wolf>().enabled);
		Assert.Equal(Scenes.Level, Application.loadedLevelName);
	}

	[Fact]
	public void HurdlePlaysItsDieClipOnlyForTheGoat() {
		Play(2);
		GameObject barrel = Find("Barrel");
		// A plain collider overlapping the barrel does not start its die clip; only the goat's Hit
		// does.
		GameObject rock = new GameObject("Rock");
		rock.AddComponent<Collider>();
		rock.transform.position = barrel.transform.position;
		Program.Run(1);
		Assert.Null(barrel.animation.playing);
		Hit(barrel);
		Assert.Equal("die", barrel.animation.playing);
	}

	[Fact]
	public void SortingOrderAndPathNodes() {
		Play(2);
		GameObject label = new GameObject("Label");
		label.AddComponent<MeshRenderer>();
		// After one frame the renderer carries the order set on setsortingorder.
		label.AddComponent<setsortingorder>().sortingOrder = 3;
		Program.Run(1);
		Assert.Equal(3, label.GetComponent<MeshRenderer>().sortingOrder);
		PathWay path = Find("LION path").GetComponent<PathWay>();
		// These are the nodes whose zero-based index currentNodeIndex counts, so 3 means node4.
		Assert.Equal(new[] { "node1", "node2", "node3", "node4" }, path.nodes.Select(n => n.name));
	}
}
