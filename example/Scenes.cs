// The scenes, one builder for each build index that the scripts load. Unity builds them from scene
// files; here each builder makes in code the objects its scene holds, with the references, tags
// and values the scripts take from a scene. UI objects and art are blank placeholders; prefabs are
// kept out of the running scene.
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each builder makes the objects of one build index: 0 and 1 are intros, 2 the main menu, 3 level
/// select, 4 loading, and 5 to 19 share one stage layout.
/// </summary>
public static class Scenes
{
	public const int FirstStage = 5, LastStage = 19;

	/// <summary>
	/// The same range that Register fills, so any index that passes here has a builder.
	/// </summary>
	public static bool Exists(int index) => index >= 0 && index <= LastStage;

	public static void Register()
	{
		// Each intro is given the index of the scene after it, so 0 leads to 1 and 1 to 2.
		Engine.Register(0, () => Intro(1));
		Engine.Register(1, () => Intro(2));
		Engine.Register(2, MainMenu);
		Engine.Register(3, LevelSelect);
		Engine.Register(4, Loading);
		for (var index = FirstStage; index <= LastStage; index++)
		{
			// A copy for each pass: the loop variable is shared by every lambda, so without it
			// each stage builder would see 20.
			var stage = index;
			Engine.Register(index, () => Stage(stage));
		}
	}

	/// <summary>
	/// A tag is set only when one is given, and a null parent leaves the object at the root.
	/// </summary>
	static GameObject Make(string name, GameObject parent = null, string tag = null)
	{
		var go = new GameObject(name);
		if (parent != null)
			go.transform.parent = parent.transform;
		if (tag != null)
			go.tag = tag;
		return go;
	}

	static GameObject Make(string name, float x, float y, float z = 0)
	{
		var go = Make(name);
		go.transform.position = new Vector3(x, y, z);
		return go;
	}

	static GameObject Label(string name, GameObject parent, string text = "")
	{
		var go = Make(name, parent);
		go.AddComponent<Text>().text = text;
		return go;
	}

	/// <summary>
	/// The Collider2D lets the host's touch command use the object.
	/// </summary>
	static GameObject Trigger(string name, GameObject parent = null, string tag = null)
	{
		var go = Make(name, parent, tag);
		go.AddComponent<Collider2D>();
		return go;
	}

	/// <summary>
	/// Engine.Prefab takes the object out of the running scene, so it gets no frames; components
	/// added to it later, as for DeathEffect and Biker, are not awoken either, since Engine.Awaken
	/// skips prefab objects.
	/// </summary>
	static GameObject Prefab(string name)
	{
		var go = Make(name);
		go.AddComponent<SpriteRenderer>().sprite = new Sprite(1, 1);
		Engine.Prefab(go);
		return go;
	}

	static void Intro(int next)
	{
		Make("LakbayIntro").AddComponent<LakbayIntro>().level = next;
	}

	/// <summary>
	/// NameInput has the Text and Placeholder children that the host's type command looks for.
	/// </summary>
	static void MainMenu()
	{
		var canvas = Make("Canvas");
		var menu = Make("MainMenuPanel", canvas);
		var newGame = Make("NewGameButton", menu);
		newGame.AddComponent<Button>();
		var play = Make("PlayButton", menu);
		play.AddComponent<Button>();
		var settings = Make("SettingsPanel", canvas);
		var slider = Make("VolumeSlider", settings);
		// The slider starts at 1, matching Volumecontroller's default volume and AudioListener's.
		slider.AddComponent<Slider>().value = 1;
		slider.AddComponent<Slidervolume>();
		var credits = Make("CreditCanvas", canvas);
		var inputCanvas = Make("InputCanvas", canvas);
		var inputPanel = Make("InputNamePanel", inputCanvas);
		var field = Make("NameInput", inputPanel);
		var typed = Label("Text", field);
		var placeholder = Label("Placeholder", field, "Enter your name...");
		var prompt = Label("PleaseEnterName", inputPanel, "Please enter your name");
		var preview = Label("PlayerName", inputPanel);
		var inputname = preview.AddComponent<Inputname>();
		// Inputname and MainPlayerPrefs are given the same Text objects, so both see what the type
		// command writes into NameInput's Text child.
		inputname.Enteredtxt = typed;
		inputname.playernametxt = preview;

		Make("VolumeController", tag: "Volumee").AddComponent<Volumecontroller>();
		Make("FBshare").AddComponent<FBshare>();
		Make("ForAds").AddComponent<ForAds>();

		var prefs = Make("MainPlayerPrefs").AddComponent<MainPlayerPrefs>();
		prefs.plsentername = prompt;
		prefs.settingspannel = settings;
		prefs.mainmenupannel = menu;
		prefs.creditcanvas = credits;
		prefs.Inputcanvas = inputCanvas;
		prefs.inputnamepannel = inputPanel;
		prefs.playernametxt = preview;
		prefs.playgamebutton = play;
		prefs.newgamebutton = newGame;
		prefs.placheholdertxt = placeholder;
		prefs.pname = typed;
	}

	/// <summary>
	/// Every object that LevelManager takes is named after its field: the level list with the
	/// name and totals, and one panel a level with its stage buttons and star objects.
	/// </summary>
	static void LevelSelect()
	{
		var manager = Make("LevelManager").AddComponent<LevelManager>();
		// Field makes the object and stores it through reflection in the LevelManager field of the
		// same name; a name that matches no public field makes GetField return null and SetValue
		// throw, so spellings such as Level1 beside level2 must stay exact.
		GameObject Field(string name, GameObject parent, bool button = false)
		{
			var go = Make(name, parent);
			// Level and stage buttons also get an Image.
			if (button)
			{
				go.AddComponent<Button>();
				go.AddComponent<Image>();
			}
			typeof(LevelManager).GetField(name).SetValue(manager, go);
			return go;
		}
		// A controller with three star children, named by filling {0} in star with 1 to 3:
		// lvl1stage2star{0} gives lvl1stage2star1, lvl1stage2star2 and lvl1stage2star3, each
		// stored in its field too.
		GameObject Stars(string name, GameObject parent, string star)
		{
			var controller = Field(name, parent);
			for (var count = 1; count <= 3; count++)
				Field(string.Format(star, count), controller);
			return controller;
		}

		var levels = Field("levelcanvas", null);
		Field("playername", levels).AddComponent<Text>();
		Field("heartscore", levels).AddComponent<Text>();
		Field("scorescore", levels).AddComponent<Text>();
		foreach (var level in new[] { "Level1", "level2", "level3", "level4", "level5" })
			Field(level, levels, true);
		// All five unlocked markers start inactive.
		for (var level = 1; level <= 5; level++)
			Field("unlockedlvl" + level, levels).SetActive(false);

		var stages = Field("level1stagecanvas", null);
		// Six slots so that panels[level] is indexed from 1 to 5; slot 0 stays null.
		var panels = new GameObject[6];
		for (var level = 1; level <= 5; level++)
			panels[level] = Field("level" + level + "stagepannel", stages);
		// Stage 1 of level 1 has lock, no-star and star objects but no button; stages 2 to 5 each
		// get a button and stars.
		Field("lvl1stage1lock", panels[1]);
		Field("lvl1stagenostar", panels[1]);
		Stars("starcontroller", panels[1], "lvl1stage1star{0}");
		for (var stage = 2; stage <= 5; stage++)
		{
			Field("lvl1stage" + stage, panels[1], true);
			Stars("lvl1stage" + stage + "starcontroller", panels[1], "lvl1stage" + stage + "star{0}");
		}
		// Only levels 2 and 3 get stage buttons and stars, so the level 4 and 5 panels stay empty.
		for (var level = 2; level <= 3; level++)
		{
			for (var stage = 1; stage <= 5; stage++)
			{
				Field("Lvl" + level + "stage" + stage + "button", panels[level], true);
				Stars("Lvl" + level + "stge" + stage + "starcontroller", panels[level], "lvl" + level + "stage" + stage + "star{0}button");
			}
		}
	}

	static void Loading()
	{
		var bar = Make("LoadingBar");
		bar.AddComponent<Image>().fillAmount = 0;
		bar.AddComponent<Loading>();
	}

	/// <summary>
	/// A stage: the hero runs from x 0 towards the stopper at x 100, with the world's parts on
	/// the way.
	/// </summary>
	static void Stage(int index)
	{
		// The hero is tagged Player and starts with Grounded set; its Rigidbody2D is moved by its
		// velocity each frame.
		var hero = Make("Hero", tag: "Player");
		hero.AddComponent<SpriteRenderer>().sprite = new Sprite(1, 2);
		hero.AddComponent<Animator>().SetBool("Grounded", true);
		hero.AddComponent<Rigidbody2D>();
		hero.AddComponent<Collider2D>();
		hero.AddComponent<PlayerGoer>();
		hero.AddComponent<PlayerScript>();

		// Camera.main finds this camera through its MainCamera tag while the object is active and
		// the Camera enabled.
		var camera = Make("MainCamera", 0, 0, -10);
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		var follow = camera.AddComponent<Camerafollow>();
		follow.hero = hero;
		follow.offset = new Vector2(2, 0);

		Trigger("Goer", tag: "Goer");
		Trigger("Initiallizer").AddComponent<Initiallizer>().hero = hero;

		var music = Make("LevelSound");
		// Both tracks are AudioSources on the LevelSound object itself, and levelsound plays
		// audio1 in Start.
		var tracks = music.AddComponent<levelsound>();
		tracks.audio1 = music.AddComponent<AudioSource>();
		tracks.audio2 = music.AddComponent<AudioSource>();
		var gameOverSound = Make("GameOverSound");
		gameOverSound.AddComponent<AudioSource>();
		var stopSound = Make("StopSound");
		stopSound.AddComponent<AudioSource>();
		var winSound = Make("WinSound");
		winSound.AddComponent<AudioSource>();

		var deathEffect = Prefab("DeathEffect");
		deathEffect.AddComponent<Rigidbody2D>();
		deathEffect.AddComponent<Deathspin>();
		// DeathSpawner and LevelEnder are triggers parented to the hero; the host's touch command
		// reaches them by name.
		var death = Trigger("DeathSpawner", hero).AddComponent<DeathSpawner>();
		death.lvlsound = music;
		death.gmeover = gameOverSound;
		death.Hero = hero;
		death.deathspawn = deathEffect;
		death.hurteffect = Prefab("HurtEffect");

		var ender = Trigger("LevelEnder", hero).AddComponent<LevelEnder>();
		ender.lvlsound = music;
		ender.playerstop = stopSound;
		ender.WinGme = winSound;
		ender.Hero = hero;
		// EndMarker stands at x 102, two units past the stopper at x 100.
		ender.aldenender = Make("EndMarker", 102, 0);
		ender.aldned = Prefab("Alden");
		Trigger("PlayerStopper", tag: "PlayerStopper").transform.position = new Vector3(100, 0, 0);

		var controls = Make("Controls");
		controls.AddComponent<Animator>();
		var scorePanel = Make("ScorePanel");
		scorePanel.AddComponent<Animator>();
		var scorer = Label("Scorer", scorePanel);
		scorer.tag = "ScoreScore";
		scorer.AddComponent<Scorer>();
		var hearts = Label("HeartCounter", scorePanel);
		hearts.AddComponent<HeatCounter>();

		var menu = Make("MenuCanvas");
		var youWin = Make("YouwinPanel", menu);
		var starcounter = Make("Starcounter", youWin).AddComponent<Starcounter>();
		starcounter.nostar = Make("NoStar", starcounter.gameObject);
		starcounter.star1 = Make("OneStar", starcounter.gameObject);
		starcounter.star2 = Make("TwoStars", starcounter.gameObject);
		starcounter.star3 = Make("ThreeStars", starcounter.gameObject);
		// All four star objects start inactive; Starcounter later shows exactly one.
		foreach (Transform star in starcounter.transform)
			star.gameObject.SetActive(false);
		var volume = Make("VolumeSettings", menu);
		var slider = Make("VolumeSlider", volume);
		slider.AddComponent<Slider>().value = 1;
		slider.AddComponent<Slidervolume>();
		// Stages get their own volume slider and controller, as the main menu does.
		Make("VolumeController", tag: "Volumee").AddComponent<Volumecontroller>();

		var fireworks = Make("Fireworksspawner").AddComponent<Fireworksspawner>();
		fireworks.FireworkPos = new Transform[6];
		for (var i = 0; i < 6; i++)
		{
			fireworks.FireworkPos[i] = Make("FireworkPos" + i, fireworks.gameObject).transform;
			// Six firework points near the end: x runs 96, 98 up to 106 and y alternates 4 and 5,
			// so i = 3 gives (102, 5).
			fireworks.FireworkPos[i].position = new Vector3(96 + 2 * i, 4 + i % 2, 0);
		}
		fireworks.Fireworkspawn = Prefab("Firework");

		var managers = Make("GameManager");
		var stageManager = Make("StageManager").AddComponent<StageManager>();
		// Star goals by score: 50, 100 and 150.
		stageManager.ScoreGoal1star = 50;
		stageManager.ScoreGoal2star = 100;
		stageManager.ScoreGoal3star = 150;
		// The managers point at each other: StageManager holds the GameManager object, and
		// GameManager holds the StageManager object.
		stageManager.gamemanager = managers;
		stageManager.Starcount = starcounter.gameObject;
		var game = managers.AddComponent<GameManager>();
		game.Stagemanager = stageManager.gameObject;
		game.Controllers = controls;
		game.Menucanvas = menu;
		game.GameoverPannel = Make("GameoverPanel", menu);
		game.YouwinPannel = youWin;
		game.Pausepannel = Make("PausePanel");
		game.Spannel = scorePanel;
		game.Qpannel = Make("QuitPanel");
		game.volumesettings = volume;
		game.Ddpawnd = death.gameObject;
		game.Lvlend = ender.gameObject;
		game.Scorer = scorer;
		game.Fireworkspawner = fireworks.gameObject;
		// The build index is the only value that differs between stages.
		game.stagereload = index;
		game.heartscore = hearts;
		game.FinalScorer = Label("FinalScore", youWin);
		game.FinalHeartscore = Label("FinalHearts", youWin);

		// Two backgrounds of the same shape, one with Parallax and one with AutoParallaxScrolling
		// and KeyboardControls.
		Background("Parallax").AddComponent<Parallax>();
		var auto = Background("AutoParallax");
		auto.AddComponent<AutoParallaxScrolling>();
		auto.AddComponent<KeyboardControls>();

		var enemies = Make("Enemies");
		var enemy = Trigger("Enemy", enemies, "Enemy");
		// The enemy starts at x 30 inside the Enemies group, with its flipper at x 24.
		enemy.transform.position = new Vector3(30, 0, 0);
		enemy.AddComponent<Rigidbody2D>();
		enemy.AddComponent<Enemymovement>();
		game.Enemy = enemy;
		Trigger("EnemyFlipper", enemies, "EnemyFlipper").transform.position = new Vector3(24, 0, 0);
		var enabler = Trigger("EnableEnemies").AddComponent<EnableEnemies>();
		// EnableEnemies holds the Hearts, Enemies and Obstacles groups; Hearts and Obstacles are
		// empty objects.
		enabler.hearts = Make("Hearts");
		enabler.enemies = enemies;
		enabler.Obstacles = Make("Obstacles");

		var biker = Prefab("Biker");
		biker.AddComponent<Collider2D>();
		biker.AddComponent<BikerSCript>();
		// Bikes spawn from the prefab at x 60, and the Bikeender trigger stands at x 40.
		var bikes = Trigger("Bikespawner").AddComponent<Bikespawner>();
		bikes.Biker = biker;
		bikes.spawnerlocation = Make("BikeSpawnPoint", 60, 0);
		Trigger("Bikeender", tag: "Bikeender").transform.position = new Vector3(40, 0, 0);

		var cloud = Make("Cloud", 10, 6);
		cloud.AddComponent<SpriteRenderer>().sprite = new Sprite(3, 1);
		var drift = cloud.AddComponent<Drift>();
		drift.driftSpeed = 1;
		drift.smoothing = 1;

		// Frankie stands at x 70 with an Animator, and the end flag at (100, 2) above the stopper.
		var frankie = Make("Frankie", 70, 0);
		frankie.AddComponent<Animator>();
		Trigger("Frankickactivate").AddComponent<Frankickactivate>().Frankie = frankie;
		Trigger("EnableEnd").AddComponent<EnableEnd>().Endlevel = Make("EndFlag", 100, 2);
		Trigger("Instructions").AddComponent<Instructions>().instructioncanvas = Make("InstructionCanvas");
	}

	/// <summary>A background with sprite children at two depths, each 20 units wide.</summary>
	static GameObject Background(string name)
	{
		var background = Make(name + "Background");
		foreach (var (layer, z) in new[] { ("Far", 0.5f), ("Near", 0.25f) })
		{
			var sprite = Make(name + layer, background);
			// Each layer sits at x 0 with its own z, Far at 0.5 and Near at 0.25, and both sprites
			// are 20 by 10.
			sprite.transform.position = new Vector3(0, 0, z);
			sprite.AddComponent<SpriteRenderer>().sprite = new Sprite(20, 10);
		}
		return background;
	}
}
