// The scenes of the game, as the engine host creates them: each scene's objects with the values a
// scene sets in the editor. Art and sound are blank placeholders; a clip is only a name.
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static class Scenes {

	//Registers the scenes in build order and loads the first one.
	public static void Start(string first) {
		EngineHost.Reset();
		EngineHost.AddScene("TitleScene", Title);
		EngineHost.AddScene("InstructionScreen", Instructions);
		EngineHost.AddScene("CreditsScene", Credits);
		for(int n = 1; n <= 5; n++) {
			int level = n;
			EngineHost.AddScene("Level" + level, () => Level(level));
		}
		EngineHost.Load(first);
	}

	static void Title() {
		GameObject music = Make("MenuController");
		music.AddComponent<AudioSource>();
		music.AddComponent<MenuController>();

		GameObject canvas = Canvas("TitleMenu");
		StartButton start = Make("StartButton", parent: canvas).AddComponent<StartButton>();
		Wire(start.gameObject, () => start.StartGame("Level1"));
		InstructionButton instructions = Make("InstructionButton", parent: canvas).AddComponent<InstructionButton>();
		Wire(instructions.gameObject, instructions.GoToInstruction);
		CreditsButton credits = Make("CreditsButton", parent: canvas).AddComponent<CreditsButton>();
		Wire(credits.gameObject, credits.GoToCredits);
		CloseGame quit = Make("QuitButton", parent: canvas).AddComponent<CloseGame>();
		Wire(quit.gameObject, quit.ExitGame);
	}

	static void Instructions() {
		GameObject canvas = Canvas("InstructionCanvas");
		GameObject text = Make("InstructionText", parent: canvas);
		text.AddComponent<Text>();
		InstructionManager manager = text.AddComponent<InstructionManager>();
		PageButton("PrevButton", "Prev", canvas, manager.PrevPage);
		PageButton("NextButton", "Next", canvas, manager.NextPage);
		Wire(Make("MenuButton", parent: canvas), manager.MenuButton);
	}

	static void Credits() {
		MenuScript menu = Make("MenuButton", parent: Canvas("CreditsCanvas")).AddComponent<MenuScript>();
		Wire(menu.gameObject, menu.MenuButton);
	}

	//Every level is made here; Level4 adds the bookcase and its relic image, Level5's door leads to the credits.
	static void Level(int n) {
		GameObject player = Make("PlayerNatalie", tag: "Player");
		player.AddComponent<Rigidbody2D>();
		Circle(player, 0.5f, false);
		player.AddComponent<SpriteRenderer>();
		player.AddComponent<IsometricObjectRendering>();
		PlayerController controller = player.AddComponent<PlayerController>();
		controller.speed = 5;
		controller.anim = player.AddComponent<Animator>();
		GameObject lamp = Make("Lamp", parent: player);
		lamp.AddComponent<Light>();
		Circle(lamp, 2, true);
		LightSwitch lightSwitch = lamp.AddComponent<LightSwitch>();
		lightSwitch.lightOn = new AudioClip("LampOn");
		lightSwitch.lightOff = new AudioClip("LampOff");

		Thing("Door", -4, 0, 0.5f, true).AddComponent<NextLevelScript>().nextLevel = n < 5 ? "Level" + (n + 1) : "CreditsScene";
		Thing("Key", 4, 0, 0.5f, false).AddComponent<KeyScript>().pickedUp = new AudioClip("KeyPickedUp");
		Thing("Oil", 8, 0, 0.5f, true).AddComponent<OilPickUp>().pickedUp = new AudioClip("OilPickedUp");
		Thing("Health", 12, 0, 0.5f, true).AddComponent<HealthPickUp>().pickedUp = new AudioClip("HealthPickedUp");
		GameObject candle = Thing("Candle", 16, 0, 1, true);
		candle.AddComponent<Light>().intensity = 0;
		candle.AddComponent<LightScript>().lightOn = new AudioClip("CandleLit");
		Thing("WallSwitch", 20, 0, 1, true).AddComponent<Switches>().barriers.Add(Make("WallBarrier", 20, 4));
		FloorSwitch floorSwitch = Thing("FloorSwitch", 24, 0, 0.5f, true).AddComponent<FloorSwitch>();
		floorSwitch.triggered = new AudioClip("SwitchTriggered");
		floorSwitch.barriers.Add(Make("FloorBarrier", 24, 4));
		GameObject burnable = Thing("BurnableObstacle", 28, 0, 0.5f, false);
		burnable.AddComponent<SpriteRenderer>();
		burnable.AddComponent<BurnableObstacle>();
		GameObject block = Thing("PushBlock", 32, 0, 0.5f, false);
		block.AddComponent<Rigidbody2D>();
		block.AddComponent<PushObject>().pushing = new AudioClip("BlockPushed");
		DialogueTrigger dialogue = Thing("DialogueTrigger", 36, 0, 1, true).AddComponent<DialogueTrigger>();
		dialogue.messageOutput = "Marlene: Did that painting just move?";
		dialogue.destroyOnTrigger = true;
		GameObject crate = Thing("Crate", 0, -3, 0.5f, false);
		crate.tag = "Environment";
		crate.AddComponent<MeshRenderer>();
		crate.AddComponent<Isometric3DObj>();
		if(n == 4) {
			Thing("Bookcase", 40, 0, 1, true).AddComponent<InteractableObject>();
		}
		Enemy("EnemyTest", 50, 0).AddComponent<EnemyTest>().YDif = 3;
		Enemy("KnightEnemy", 55, 0).AddComponent<KnightEnemy>().YDif = 3;
		Enemy("GhostEnemy", 0, -150).AddComponent<GhostEnemy>();
		Enemy("ZombieEnemy", 0, 250).AddComponent<ZombieEnemy>();

		GameObject ui = Canvas("UI");
		foreach(string name in new[] { "MessageText", "LifeText", "ToolTip" }) {
			Make(name, parent: ui).AddComponent<Text>();
		}
		Make("KeyImage", parent: ui).AddComponent<Image>();
		Make("LightBar", parent: ui).AddComponent<Slider>();
		if(n == 4) {
			Make("RelicImage", parent: ui).AddComponent<Image>();
		}

		//The controller comes last, so its Start shows the opening line after the others clear the message.
		GameObject control = Make("GameController", tag: "GameController");
		control.AddComponent<AudioSource>();
		GameController gameController = control.AddComponent<GameController>();
		PauseManager pause = control.AddComponent<PauseManager>();

		GameObject pauseMenu = Canvas("PauseMenu");
		Wire(Make("RestartButton", parent: pauseMenu), gameController.RestartGame);
		MenuScript menu = Make("MenuButton", parent: pauseMenu).AddComponent<MenuScript>();
		Wire(menu.gameObject, menu.MenuButton);
		Wire(Make("QuitButton", parent: pauseMenu), pause.Quit);
	}

	static GameObject Make(string name, float x = 0, float y = 0, GameObject parent = null, string tag = "Untagged") {
		GameObject made = new GameObject(name);
		made.tag = tag;
		if(parent != null) {
			made.transform.SetParent(parent.transform);
		}
		made.transform.localPosition = new Vector3(x, y, 0);
		return made;
	}

	static CircleCollider2D Circle(GameObject target, float radius, bool trigger) {
		CircleCollider2D circle = target.AddComponent<CircleCollider2D>();
		circle.radius = radius;
		circle.isTrigger = trigger;
		return circle;
	}

	static GameObject Thing(string name, float x, float y, float radius, bool trigger) {
		GameObject thing = Make(name, x, y);
		Circle(thing, radius, trigger);
		return thing;
	}

	static GameObject Enemy(string name, float x, float y) {
		GameObject enemy = Thing(name, x, y, 0.5f, false);
		enemy.tag = "Enemies";
		enemy.AddComponent<Animator>();
		return enemy;
	}

	static GameObject Canvas(string name) {
		GameObject canvas = Make(name);
		canvas.AddComponent<Canvas>();
		return canvas;
	}

	//Wires the object's button to a script's method, as a scene does.
	static void Wire(GameObject target, UnityAction click) {
		target.AddComponent<Button>().onClick.AddListener(click);
	}

	static void PageButton(string name, string label, GameObject canvas, UnityAction click) {
		GameObject button = Make(name, parent: canvas);
		button.AddComponent<Image>();
		Wire(button, click);
		Make(name + "Label", parent: button).AddComponent<Text>().text = label;
	}
}
