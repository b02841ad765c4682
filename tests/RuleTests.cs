/*
 * Checks the rules the game rests on, with theories for cases that differ only in data: stars
 * opening stages and levels, how stars and unlock markers show, name entry, what a death awards,
 * and the timing of pause, death and stage end. Each test seeds only the keys it needs, and timing
 * tests bracket each moment with waits just before and after it.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The rules that the parts of the game rest on, related cases grouped.</summary>
public class RuleTests : Play
{
	/// <summary>
	/// The keys name stages unevenly: Stge1Stars and lvlStge4Stars are level 1, lv2Stge and lv3Stge
	/// levels 2 and 3. One star opens the next stage. Level 2 needs three stars on level 1 stage 5,
	/// and level 3 needs two on level 2 stage 5.
	/// </summary>
	[Theory]
	[InlineData("Stge1Stars", 0, "lvl1stage2", false)]
	[InlineData("Stge1Stars", 1, "lvl1stage2", true)]
	[InlineData("lvlStge4Stars", 3, "lvl1stage5", true)]
	[InlineData("lvlStge5Stars", 2, "level2", false)]
	[InlineData("lvlStge5Stars", 3, "level2", true)]
	[InlineData("lv2Stge1Stars", 2, "Lvl2stage2button", true)]
	[InlineData("lv2Stge5Stars", 1, "level3", false)]
	[InlineData("lv2Stge5Stars", 2, "level3", true)]
	[InlineData("lv3Stge4Stars", 1, "Lvl3stage5button", true)]
	public void A_stage_or_level_opens_by_the_stars_of_the_one_before(string key, int stars, string button, bool open)
	{
		PlayerPrefs.SetInt(key, stars);
		Start(3);
		Do("click LevelManager lvl1stage1accessonly", "click LevelManager lvl2stage1accessonly", "click LevelManager lvl3stage1accessonly");

		Assert.Equal(open, Get<Button>(button).interactable);
		Assert.Equal(open ? Color.white : Color.grey, Get<Image>(button).color);
	}

	[Fact]
	public void A_stage_with_stars_shows_exactly_its_star_count_in_place_of_its_button()
	{
		PlayerPrefs.SetInt("lv2Stge3Stars", 2);
		Start(3);

		// Two stars on level 2 stage 3 swap its button for a star controller showing only the
		// second star; stage 4, with none saved, keeps its button.
		Assert.True(Find("Lvl2stge3starcontroller").activeSelf && !Find("Lvl2stage3button").activeSelf);
		Assert.Equal(new[] { false, true, false }, new[] { 1, 2, 3 }.Select(n => Find("lvl2stage3star" + n + "button").activeSelf));
		Assert.True(Find("Lvl2stage4button").activeSelf && !Find("Lvl2stge4starcontroller").activeSelf);
	}

	[Fact]
	public void The_level_unlock_reveals_one_marker_a_step()
	{
		// lvl1access 2 shows the first two unlock markers and hides Level1 and level2, leaving
		// level3 shown.
		PlayerPrefs.SetInt("lvl1access", 2);
		Start(3);

		Assert.Equal(new[] { true, true, false }, new[] { 1, 2, 3 }.Select(n => Find("unlockedlvl" + n).activeSelf));
		Assert.Equal(new[] { false, false, true }, new[] { "Level1", "level2", "level3" }.Select(n => Find(n).activeSelf));
	}

	[Fact]
	public void Name_entry_needs_a_typed_name()
	{
		Start(2);
		Do("click MainPlayerPrefs Playername", "click MainPlayerPrefs confirmname");
		Assert.True(Shown("PleaseEnterName"));
		Assert.Equal(2, Engine.Level);
		Assert.Equal("", PlayerPrefs.GetString("Plname"));

		Do("type NameInput Ana");
		Assert.False(Shown("PleaseEnterName"));
		Assert.Equal("Player Name :  Ana", Get<Text>("PlayerName").text);
		Do("type NameInput ", "click MainPlayerPrefs confirmname");
		Assert.True(Shown("PleaseEnterName"));
		Assert.Equal(2, Engine.Level);

		Do("type NameInput Ana Maria", "click MainPlayerPrefs confirmname");
		Assert.Equal(3, Engine.Level);
		Assert.Equal("Ana Maria", PlayerPrefs.GetString("Plname"));
	}

	[Fact]
	public void A_death_opens_the_game_over_panel_and_awards_no_stars()
	{
		PlayerPrefs.SetInt("lvl1Stgeaccess", 1);
		Start(5);
		// The 16 s run would score enough for three stars, yet the death leaves levelended false,
		// lvl1access 0 and ThreeStars hidden.
		Do("touch Goer Initiallizer", "wait 16", "touch Hero EnableEnemies", "touch Enemy DeathSpawner", "wait 3");

		Assert.True(Shown("GameoverPanel") && !Shown("YouwinPanel"));
		Assert.False(Get<GameManager>("GameManager").levelended);
		Assert.Equal(0, PlayerPrefs.GetInt("lvl1access"));
		Assert.False(Find("ThreeStars").activeSelf);
	}

	[Fact]
	public void Pause_stops_game_time_for_the_score_and_the_waits()
	{
		Start(5);
		// One running second scores 10, which stays through 5 paused seconds. The win panel then
		// needs about 2 s of unpaused time: it is absent at 1.9 s and shown at 2.1 s.
		Do("touch Goer Initiallizer", "wait 1", "touch PlayerStopper LevelEnder", "click GameManager Pause", "wait 5");
		Assert.Equal("10", Get<Text>("Scorer").text);
		Assert.False(Shown("YouwinPanel"));

		Do("click GameManager unPause", "wait 1.9");
		Assert.False(Shown("YouwinPanel"));
		Do("wait 0.2");
		Assert.True(Shown("YouwinPanel"));
	}

	[Fact]
	public void Death_plays_the_game_over_sound_at_1_s_before_its_spawner_goes_and_the_panel_at_2_s()
	{
		Start(5);
		// The waits add up to 0.96, 1.02, 1.12, 1.98 and 2.02 s after the death, around the 1 s
		// sound and 2 s panel marks.
		Do("touch Hero EnableEnemies", "touch Enemy DeathSpawner", "wait 0.96");
		Assert.False(Get<AudioSource>("GameOverSound").isPlaying);

		Do("wait 0.06");
		Assert.True(Get<AudioSource>("GameOverSound").isPlaying);
		Assert.NotNull(Find("DeathSpawner"));
		Do("wait 0.1");
		Assert.Null(Find("DeathSpawner"));

		Do("wait 0.86");
		Assert.False(Shown("GameoverPanel"));
		Do("wait 0.04");
		Assert.True(Shown("GameoverPanel"));
	}

	[Fact]
	public void The_stage_end_plays_the_win_sound_and_opens_the_panel_at_2_s()
	{
		Start(5);
		// At 1.96 s levelended is already true while LevelEnd is still false. At 2.0 s the sound
		// and panel come, and by 3 s LevelEnder is gone.
		Do("touch PlayerStopper LevelEnder", "wait 1.96");
		Assert.False(Get<AudioSource>("WinSound").isPlaying);
		Assert.False(Shown("YouwinPanel"));
		Assert.True(Get<GameManager>("GameManager").levelended);
		Assert.False(Get<LevelEnder>("LevelEnder").LevelEnd);

		Do("wait 0.04");
		Assert.True(Get<AudioSource>("WinSound").isPlaying);
		Assert.True(Shown("YouwinPanel") && !Shown("GameoverPanel"));
		Do("wait 1");
		Assert.Null(Find("LevelEnder"));
	}

	/// <summary>
	/// Each 20 wide sprite, mirrored or not, stays the root of its chain with one buddy left and one
	/// right, and the chain moves half as far as the camera at z 0.5.
	/// </summary>
	[Theory]
	[InlineData("ParallaxFar", 1)]
	[InlineData("AutoParallaxFar", 1)]
	[InlineData("ParallaxFar", -1)]
	[InlineData("AutoParallaxFar", -1)]
	public void The_buddy_chain_follows_the_camera(string layer, float scaleX)
	{
		int[] Chain() => Engine.Scene.Where(o => o.name.StartsWith(layer))
			.Select(o => (int)Math.Round(o.transform.position.x)).OrderBy(x => x).ToArray();
		Engine.Load(5);
		// Set between Load and the first Frame, so that frame already sees the plain or mirrored
		// sprite.
		Find(layer).transform.localScale = new Vector3(scaleX, 1, 1);
		Engine.Frame();
		Assert.Equal(new[] { -19, 1, 21 }, Chain());
		Assert.Equal(1, Find(layer).transform.position.x, 3);

		Do("move Hero 20 0", "wait 0.1");
		// Moving the hero 20 shifts the chain 10, its middle from 1 to 11. Moving back to −20
		// takes the middle to −9, and the chain drops 51 for −29, still three wide.
		Assert.Equal(new[] { 11, 31, 51 }, Chain());
		Do("move Hero -20 0", "wait 0.1");
		Assert.Equal(new[] { -29, -9, 11 }, Chain());
	}
}
