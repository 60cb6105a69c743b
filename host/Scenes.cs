// The scenes, built in code as the editor's scene files would hold them: objects, tags, colliders
// and wired fields, with no art. Each builder is registered under its level name.
using UnityEngine;

public static class Scenes {
	public const string Menu = "Main Menu", Level = "Game Play";

	public static void Register() {
		Engine.Register(Menu, BuildMenu);
		Engine.Register(Level, BuildLevel);
	}

	static GameObject Make(string name, float x, float y, float z, GameObject parent = null, string tag = "Untagged") {
		GameObject g = new GameObject(name);
		g.tag = tag;
		g.transform.position = new Vector3(x, y, z);
		if (parent != null) g.transform.parent = parent.transform;
		return g;
	}

	static GameObject Button(string name, float x, float y, GameObject parent = null) {
		GameObject g = Make(name, x, y, 0, parent);
		g.AddComponent<DialogButton>();
		return g;
	}

	static void Box(GameObject g, float x, float y, float z) {
		g.AddComponent<Collider>().size = new Vector3(x, y, z);
	}

	// HUD objects stand high above the field, away from its colliders.
	static void BuildMenu() {
		MainMenuScript menu = Make("MainMenu", 0, 100, 0).AddComponent<MainMenuScript>();
		menu.HudCamera = Make("HudCamera", 0, 100, -10).AddComponent<Camera>();
		menu.playButton = Button("PlayButton", 0, 102);
		menu.moreappsButton = Button("MoreAppsButton", -3, 100);
		menu.feedbackButton = Button("FeedbackButton", 3, 100);
		menu.removeAds = Button("RemoveAdsButton", -3, 98);
		menu.restore = Button("RestoreButton", 3, 98);
		menu.exitDialog = Make("ExitDialog", 0, 100, -1);
		menu.exitDialogYesButton = Button("YesButton", -1, 99, menu.exitDialog);
		menu.exitDialogNoButton = Button("NoButton", 1, 99, menu.exitDialog);
		menu.exitDialog.SetActive(false);
	}

	static void BuildLevel() {
		Camera cam1 = Make("Camera1", 0, 3, -6).AddComponent<Camera>();
		Camera cam2 = Make("Camera2", 0, 8, -10).AddComponent<Camera>();
		cam2.enabled = false;
		// The stick reads the touch before the goat moves by it.
		GameObject stick = Make("JoyStick", -4, 97, 0);
		stick.AddComponent<JoyStick>();
		Button("JumpButton", 4, 97);
		GameObject score = Make("Score", 0, 104, 0);
		score.AddComponent<TextMesh>().text = "0";
		score.AddComponent<ScoreScript>();

		GameObject goat = Make("Goat", 0, 0, 0, null, "Goat");
		goat.AddComponent<GoatCollisionScript>();
		goat.AddComponent<Animation>();
		wolf player = goat.AddComponent<wolf>();
		player.moveJoystickObject = stick;
		player.GoatObject = goat;
		player.jumpSpeed = 6;
		player.cam1 = cam1;
		player.cam2 = cam2;

		GameObject controller = Make("GameController", 0, 100, 0);
		GamePlay gamePlay = controller.AddComponent<GamePlay>();
		gamePlay.joyStick = stick;
		gamePlay.scoreObject = score;
		Objectives objectives = controller.AddComponent<Objectives>();
		GameObject dialog = objectives.objectivesDialouge = Make("ObjectivesDialog", 0, 100, -1);
		GameObject[] places = new GameObject[8];
		for (int i = 0; i < 8; i++) places[i] = Make("place" + (i + 1), -3.5f + i, 100, -1, dialog);
		objectives.place1 = places[0]; objectives.place2 = places[1]; objectives.place3 = places[2]; objectives.place4 = places[3];
		objectives.place5 = places[4]; objectives.place6 = places[5]; objectives.place7 = places[6]; objectives.place8 = places[7];
		objectives.fenceObjective = Icon("FenceIcon", dialog);
		objectives.vehicalObjective = Icon("VehicleIcon", dialog);
		objectives.barrelObjective = Icon("BarrelIcon", dialog);
		objectives.ninjaObjective = Icon("NinjaIcon", dialog);
		objectives.animalObjective = Icon("AnimalIcon", dialog);
		objectives.lionObjective = Icon("LionIcon", dialog);
		objectives.uncatagorycountObjective = Icon("UncategoryIcon", dialog);
		objectives.signBoardObjective = Icon("SignBoardIcon", dialog);
		objectives.deeraObjective = Icon("DeerIcon", dialog);
		objectives.hipoObjective = Icon("HippoIcon", dialog);
		objectives.wolfObjective = Icon("WolfIcon", dialog);
		objectives.beerObjective = Icon("BeerIcon", dialog);
		objectives.playButton = Button("PlayButton", 0, 98, dialog);
		objectives.helpButton = Button("HelpButton", 4, 103);
		objectives.gameTimer = Make("GameTimer", -4, 103, 0);
		objectives.gameTimer.AddComponent<Timer>();
		objectives.gameTimer.SetActive(false);
		objectives.pause_Dialog = Make("PauseDialog", 0, 100, -2);
		objectives.pause_Dialog.SetActive(false);

		// Targets: each category a parent tagged with it, holding what the goat can hit.
		Targets("lion", -12, 15, "LION", "LION");
		Targets("deer", 4, 15, "Deer new2", "Deer new2");
		Targets("vehical", -12, 30, "Jeep");
		Targets("wolf", -4, 30, "Wolf");
		Targets("hipo", 4, 30, "HIPPOPOTAMUS");
		Targets("uncatagory", 12, 30, "BEAR");
		Targets("barrel", -12, 45, "Barrel");
		Targets("signBoards", -4, 45, "SignBoard");
		Targets("ninjas", 4, 45, "Ninja");
		Targets("fence", 12, 45, "Fence");
		Targets("beer", 20, 45, "Beer");

		// Only the goat's downward ray meets the water, lying below its box.
		Box(Make("Water", -20, -1.5f, 5, null, "water"), 8, 1, 8);

		GameObject hunter = Make("Hunter", 30, 0, -20);
		Box(hunter, 1, 2, 1);
		hunter.AddComponent<Animation>();
		hunter.AddComponent<AudioSource>();
		Soldier_Fire fire = hunter.AddComponent<Soldier_Fire>();
		fire.cube = Make("SpawnPoint", 30, 1.5f, -19.5f, hunter);
		// stands for the bullet prefab, which is no part of the level itself
		fire.actual_Bulet = Make("Bullet", 30, 1.5f, -19.5f);
		fire.actual_Bulet.SetActive(false);
		fire.Wolf_Player = fire.wolf_mesh = goat.transform;
		fire.player = fire.Wolf_ = goat;
		fire.cam1 = cam1;
		fire.cam2 = cam2;
		player.hunter = hunter;
	}

	static GameObject Icon(string name, GameObject dialog) {
		GameObject icon = Make(name, 0, 101, -1, dialog);
		Make("Count", 0, 100.5f, -1, icon).AddComponent<TextMesh>();
		icon.SetActive(false);
		return icon;
	}

	// The names that wolf.cs and Way_Points.cs give the animals.
	static readonly string[] Animals = { "LION", "Deer new2", "BEAR", "Wolf", "HIPPOPOTAMUS" };

	// Animals run a circuit of path nodes around where they stand; the other targets are hurdles.
	static void Targets(string category, float x, float z, params string[] names) {
		GameObject group = Make(category, x, 0, z, null, category);
		for (int i = 0; i < names.Length; i++) {
			float at = x + 8 * i;
			bool animal = System.Array.IndexOf(Animals, names[i]) >= 0;
			GameObject target = Make(names[i], at, 0, z, group, animal ? "Enemy" : "Hurdle");
			Box(target, 2, 2, 2);
			target.AddComponent<Animation>();
			if (!animal) {
				target.AddComponent<StaticGoatCollision>().dieAnimation = new AnimationClip { name = "die" };
				continue;
			}
			PathWay path = Make(names[i] + " path", at, 0, z).AddComponent<PathWay>();
			path.isCircular = true;
			GameObject first = Make("node1", at, 0, z + 4, path.gameObject);
			Make("node2", at + 4, 0, z, path.gameObject);
			Make("node3", at, 0, z - 4, path.gameObject);
			Make("node4", at - 4, 0, z, path.gameObject);
			Way_Points walker = target.AddComponent<Way_Points>();
			walker.path = path;
			walker.objectToMoveTowards = first.transform;
			walker.speed = 2;
			walker.turnSpeed = 5;
		}
	}
}
