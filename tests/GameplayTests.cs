/*
 * Plays the example game end to end, one test per part, through Play's helpers: Start loads a
 * scene by index and runs its first frame, and Do hands text commands (click, type, slide, wait,
 * touch, press, move) to the host. The asserts then read scene objects by name, saved PlayerPrefs,
 * Engine state and the captured console output. Play's constructor empties the saved values and
 * resets static fields, so a test seeds with PlayerPrefs any progress it needs before Start.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>One short test for each part of the game, acting as a player would through the example's commands.</summary>
public class GameplayTests : Play
{
	/// <summary>
	/// Each looks up the first scene object of that name, so a missing object or component throws
	/// NullReferenceException rather than failing an assert.
	/// </summary>
	static bool Playing(string name) => Get<AudioSource>(name).isPlaying;
	static string Text(string name) => Get<Text>(name).text;

	[Fact]
	public void Intro_loads_the_next_scene_after_its_delay()
	{
		// The two waits bracket the delay: the scene is still 0 at 3.9 s and 1 at 4.1 s.
		Start(0);
		Do("wait 3.9");
		Assert.Equal(0, Engine.Level);

		Do("wait 0.2");
		Assert.Equal(1, Engine.Level);
	}

	[Fact]
	public void Main_menu_takes_a_name_then_offers_Play_settings_credits_reset_and_exit()
	{
		Start(2);
		Assert.True(Shown("NewGameButton") && !Shown("PlayButton"));

		// The test expects the typed name to be saved under Plname and scene 3 to load.
		Do("click MainPlayerPrefs Playername", "type NameInput Ana", "click MainPlayerPrefs confirmname");
		Assert.Equal(3, Engine.Level);
		Assert.Equal("Ana", PlayerPrefs.GetString("Plname"));

		Do("click LevelManager Backtomainmenu");
		Assert.True(Shown("PlayButton") && !Shown("NewGameButton"));
		Do("click MainPlayerPrefs SettingsOn", "click MainPlayerPrefs Credits");
		Assert.True(Shown("CreditCanvas") && !Shown("SettingsPanel") && !Shown("MainMenuPanel"));
		Do("click MainPlayerPrefs BacktoSettings", "click MainPlayerPrefs SettingsOff");
		Assert.True(Shown("MainMenuPanel") && !Shown("SettingsPanel") && !Shown("CreditCanvas"));

		// ResetGame must leave no saved key at all, which brings NewGameButton back.
		Do("click MainPlayerPrefs ResetGame");
		Assert.Empty(PlayerPrefs.All);
		Assert.True(Shown("NewGameButton"));
		Do("click MainPlayerPrefs loadnextscene");
		Assert.Equal(3, Engine.Level);
		Do("click LevelManager Backtomainmenu", "click MainPlayerPrefs exit");
		Assert.True(Engine.QuitRequested);
	}

	[Fact]
	public void The_settings_slider_sets_the_game_volume()
	{
		Start(2);
		Do("click MainPlayerPrefs SettingsOn", "slide VolumeSlider 0.4");

		// Compared exactly, so the slider's value must reach AudioListener.volume unscaled.
		Assert.Equal(0.4f, AudioListener.volume);
	}

	[Fact]
	public void One_ad_shows_at_start_and_the_share_button_shares_the_link()
	{
		Start(2);
		Do("wait 1", "click FBshare ShareFB");

		// Exactly one output line may hold "[ad shown]" after a second. The FB.ShareLink stub
		// prints "[share link " before the URL, so the second check sees an https link.
		Assert.Single(output.ToString().Split('\n'), line => line.Contains("[ad shown]"));
		Assert.Contains("[share link https://", output.ToString());
	}

	[Fact]
	public void Level_select_shows_and_keeps_the_saved_progress()
	{
		// Seeded before Start so the scene finds this progress when it loads.
		PlayerPrefs.SetString("Plname", "Ana");
		PlayerPrefs.SetInt("HScore", 4);
		PlayerPrefs.SetInt("SScore", 230);
		PlayerPrefs.SetInt("lvl1access", 1);
		PlayerPrefs.SetInt("Stge1Stars", 2);
		Start(3);
		Do("click LevelManager level1stagesaccess", "click LevelManager lvl1stage1accessonly");

		Assert.Equal("Welcome!   Ana", Text("playername"));
		Assert.Equal(("4", "230"), (Text("heartscore"), Text("scorescore")));
		Assert.True(Find("unlockedlvl1").activeSelf && !Find("Level1").activeSelf);
		Assert.False(Get<Button>("level2").interactable);
		// Two saved stars on stage 1 show its second star, open stage 2 and leave stage 3 shut, as
		// stage 2 has no stars saved.
		Assert.True(Shown("lvl1stage1star2") && !Shown("lvl1stage1lock"));
		Assert.True(Get<Button>("lvl1stage2").interactable);
		Assert.False(Get<Button>("lvl1stage3").interactable);

		// SumScore is static and is reset by Play's constructor. Here the level 3 click must save
		// it as SScore, replacing the seeded 230.
		LevelManager.SumScore = 300;
		Do("click LevelManager level3stagesaccess");
		Assert.Equal(300, PlayerPrefs.GetInt("SScore"));
		Assert.True(Shown("level3stagepannel") && !Shown("level1stagepannel") && !Shown("levelcanvas"));
		Do("click LevelManager exittolevel");
		Assert.True(Shown("levelcanvas") && !Shown("level1stagecanvas"));
		Do("click LevelManager Backtomainmenu");
		Assert.Equal(2, Engine.Level);
	}

	[Fact]
	public void Choosing_a_stage_saves_it_and_opens_the_loading_scene()
	{
		Start(3);
		Do("click LevelManager level2stagesaccess", "click LevelManager lvl2stage3ok",
			"click LevelManager lvl2loadstage3", "click LevelManager loadstagescene1");

		// Level 2 stage 3 maps to scene 12 by StarTests' 5 × (level − 1) + stage + 4 = 5 + 3 + 4.
		Assert.Equal((12, 3), (PlayerPrefs.GetInt("Nxtlevel"), PlayerPrefs.GetInt("lvl2Stgeaccess")));
		Assert.Equal(4, Engine.Level);
	}

	[Fact]
	public void Loading_fills_its_bar_then_loads_the_chosen_stage()
	{
		// After 1 s the bar is part filled, strictly between 0.1 and 0.9, and 6 s in, scene 12 has
		// loaded.
		PlayerPrefs.SetInt("Nxtlevel", 12);
		Start(4);
		Do("wait 1");
		Assert.InRange(Get<Image>("LoadingBar").fillAmount, 0.1f, 0.9f);

		Do("wait 5");
		Assert.Equal(12, Engine.Level);
	}

	[Fact]
	public void A_stage_starts_after_the_instructions_and_counts_the_score()
	{
		Start(5);
		Do("touch Hero Instructions");
		Assert.True(Shown("InstructionCanvas"));
		Assert.Equal(0, Time.timeScale);
		Do("click Instructions exitinstructions");
		Assert.False(Shown("InstructionCanvas"));
		Assert.Equal(1, Time.timeScale);

		// The score counts 10 a second, so 3 s give "30"; the heart text follows currentheart
		// within one 0.1 s wait.
		Do("touch Goer Initiallizer", "wait 3");
		Assert.True(Get<PlayerGoer>("Hero").Running);
		Assert.Equal("30", Text("Scorer"));
		Get<HeatCounter>("HeartCounter").currentheart = 2;
		Do("wait 0.1");
		Assert.Equal("2", Text("HeartCounter"));
	}

	[Fact]
	public void The_hero_jumps_only_when_grounded_slides_and_is_followed_by_the_camera()
	{
		Start(5);
		// Two presses give a vertical speed of exactly 8 to three decimals, so the second press,
		// made in the air, adds nothing.
		Do("press Jump", "press Jump");
		Assert.Equal(8, Get<Rigidbody2D>("Hero").velocity.y, 3);
		Assert.False(Get<Animator>("Hero").GetBool("Grounded"));

		Do("click Hero Sliders");
		Assert.True(Get<Animator>("Hero").GetBool("Sliding"));
		Do("click Hero unSlider");
		Assert.False(Get<Animator>("Hero").GetBool("Sliding"));

		// The camera keeps an x offset of 2 and by default its own y: the hero at (20, 3) puts it
		// at (22, 0). With XY, the hero at (30, 5) puts it at (32, 5).
		Do("move Hero 20 3");
		Assert.Equal((22f, 0f), (Find("MainCamera").transform.position.x, Find("MainCamera").transform.position.y));
		Get<Camerafollow>("MainCamera").followAxes = Camerafollow.FollowAxes.XY;
		Do("move Hero 30 5");
		Assert.Equal((32f, 5f), (Find("MainCamera").transform.position.x, Find("MainCamera").transform.position.y));

		// Destroy only schedules the removal through Engine.ScheduleDestroy, so a wait runs before
		// checking that the camera stays put.
		Object.Destroy(Find("Hero"));
		Do("wait 0.1");
		Assert.Equal(32f, Find("MainCamera").transform.position.x);
	}

	[Fact]
	public void Backgrounds_move_by_depth_and_take_the_keyboard_controls()
	{
		Start(5);
		Do("move Hero 10 0", "wait 0.1");
		Assert.True(Find("ParallaxFar").transform.position.x > Find("ParallaxNear").transform.position.x);
		Assert.True(Find("ParallaxNear").transform.position.x > 0);

		var scroll = Get<AutoParallaxScrolling>("AutoParallaxBackground");
		// V and H leave vertical on and horizontal off; Alpha1, Alpha3 and Alpha2 give scaleX 0.5,
		// 1.5 and 1.
		Do("press V", "press H", "press Alpha1");
		Assert.Equal((true, false, 0.5f), (scroll.verticalParallaxing, scroll.horizontalParallaxing, scroll.scaleX));
		Do("press Alpha3");
		Assert.Equal(1.5f, scroll.scaleX);
		Do("press Alpha2");
		Assert.Equal(1f, scroll.scaleX);
	}

	[Fact]
	public void The_world_wakes_enemies_spawns_bikers_drifts_kicks_and_shows_the_end()
	{
		Start(5);
		Do("touch Hero EnableEnemies");
		Assert.True(Shown("Enemy") && Shown("Hearts") && Shown("Obstacles"));
		Assert.Equal(-1, Get<Rigidbody2D>("Enemy").velocity.x);
		Do("touch EnemyFlipper Enemy");
		Assert.Equal(1, Get<Rigidbody2D>("Enemy").velocity.x);

		Do("touch Hero Bikespawner", "wait 0.1");
		Assert.Null(Find("Bikespawner"));
		Assert.Equal(60, Find("Biker(Clone)").transform.position.x);
		Do("touch Biker(Clone) Bikeender");
		Assert.Null(Find("Biker(Clone)"));

		var cloud = Find("Cloud").transform.position.x;
		Do("wait 1");
		Assert.Equal(cloud + 1, Find("Cloud").transform.position.x, 2);

		Do("touch Hero Frankickactivate", "touch Hero EnableEnd");
		Assert.True(Get<Animator>("Frankie").GetBool("KickWheel"));
		Assert.True(Shown("EndFlag"));
	}

	[Fact]
	public void An_enemy_kills_the_hero_and_the_game_over_panel_follows()
	{
		Start(5);
		// The death stops the first LevelSound track for the second. The death effect is rising by
		// 1.1 s and the panel is shown by 2.1 s.
		Do("touch Goer Initiallizer", "touch Hero EnableEnemies", "touch Enemy DeathSpawner");

		Assert.False(Get<SpriteRenderer>("Hero").enabled);
		Assert.False(Get<PlayerGoer>("Hero").Running);
		var tracks = Find("LevelSound").GetComponents<AudioSource>();
		Assert.True(!tracks[0].isPlaying && tracks[1].isPlaying);
		Assert.NotNull(Find("HurtEffect(Clone)"));
		Do("wait 1.1");
		Assert.True(Get<Rigidbody2D>("DeathEffect(Clone)").velocity.y > 0);
		Assert.True(Playing("GameOverSound"));
		Do("wait 1");
		Assert.True(Shown("GameoverPanel"));
		Do("click GameManager Volumesetting");
		Assert.True(Shown("VolumeSettings"));
	}

	[Fact]
	public void The_stage_end_shows_the_win_panel_and_the_level_select_its_stars()
	{
		// Stage 1 is chosen; 16 s at 10 a second give 160, the FinalScore, which meets the 150
		// goal for three stars.
		PlayerPrefs.SetInt("lvl1Stgeaccess", 1);
		Start(5);
		Do("touch Goer Initiallizer", "wait 16", "touch PlayerStopper LevelEnder");
		Assert.False(Get<SpriteRenderer>("Hero").enabled);
		Assert.True(Playing("StopSound"));
		Assert.Equal(102, Find("Alden(Clone)").transform.position.x);

		Do("wait 2.6");
		Assert.True(Shown("YouwinPanel") && Shown("ThreeStars"));
		Assert.True(Playing("WinSound"));
		Assert.Equal("160", Text("FinalScore"));
		Assert.Contains(Engine.Scene, o => o.name == "Firework(Clone)");

		Do("click GameManager Home", "click LevelManager level1stagesaccess", "click LevelManager lvl1stage1accessonly");
		Assert.True(Shown("lvl1stage1star3"));
		Assert.True(Get<Button>("lvl1stage2").interactable);
		Assert.True(Find("unlockedlvl1").activeSelf);
		Assert.Equal("160", Text("scorescore"));
	}

	[Fact]
	public void The_in_stage_menu_pauses_quits_sets_the_volume_and_leaves()
	{
		Start(5);
		Assert.True(Find("LevelSound").GetComponent<AudioSource>().isPlaying);
		foreach (var (open, close, panel) in new[] { ("Pause", "unPause", "PausePanel"), ("Quitting", "unquitting", "QuitPanel"), ("Volumesetting", "unVolumesetting", "VolumeSettings") })
		{
			Do("click GameManager " + open);
			Assert.True(Shown(panel));
			Assert.Equal(0, Time.timeScale);
			Do("click GameManager " + close);
			Assert.False(Shown(panel));
			Assert.Equal(1, Time.timeScale);
		}
		Do("click GameManager Volumesetting", "slide VolumeSlider 0.2");
		Assert.Equal(0.2f, AudioListener.volume);

		// Restartlevel reloads scene 5 with new objects, so the Hero found afterwards is another
		// instance.
		var hero = Find("Hero");
		Do("click GameManager Restartlevel");
		Assert.Equal(5, Engine.Level);
		Assert.NotSame(hero, Find("Hero"));
		Do("click GameManager Home");
		Assert.Equal(3, Engine.Level);
		// Home and MainMenu leave the stage, so scene 5 is started again before each next check.
		Start(5);
		Do("click GameManager MainMenu");
		Assert.Equal(2, Engine.Level);
		Start(5);
		Do("click GameManager Quit");
		Assert.True(Engine.QuitRequested);
	}
}
