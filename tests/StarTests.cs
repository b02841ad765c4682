using UnityEngine;
using Xunit;

/// <summary>
/// StageManager's star rules, through GameManager, StageManager and Starcounter as a stage joins
/// them. The example's stages have score goals 50, 100 and 150 and heart goals 0; the Scorer
/// counts 10 a second.
/// </summary>
public class StarTests : Play
{
	/// <summary>
	/// Plays level L stage S as the level select leaves it chosen: runs for that many seconds with
	/// that many hearts, then reaches the stage end.
	/// </summary>
	void Finish(int level, int stage, float seconds, int hearts = 0, int heartGoal3star = 0)
	{
		PlayerPrefs.SetInt("lvl" + level + "Stgeaccess", stage);
		Start(5 * (level - 1) + stage + 4);
		Get<StageManager>("StageManager").HeartGoal3star = heartGoal3star;
		Do("touch Goer Initiallizer", "wait " + seconds);
		Get<HeatCounter>("HeartCounter").currentheart = hearts;
		Do("touch PlayerStopper LevelEnder", "wait 0.1");
	}

	[Theory]
	[InlineData(16, 3, "ThreeStars")]
	[InlineData(11, 2, "TwoStars")]
	[InlineData(6, 1, "OneStar")]
	[InlineData(2, 0, "NoStar")]
	public void The_highest_tier_whose_goals_are_met_is_shown_and_saved(float seconds, int stars, string shown)
	{
		Finish(1, 1, seconds);

		Assert.Equal(stars, PlayerPrefs.GetInt("Stge1Stars"));
		foreach (var star in new[] { "NoStar", "OneStar", "TwoStars", "ThreeStars" })
			Assert.Equal(star == shown, Find(star).activeSelf);
	}

	[Fact]
	public void A_tier_needs_its_heart_goal_as_well_as_its_score_goal()
	{
		Finish(1, 3, 16, hearts: 1, heartGoal3star: 2);

		Assert.Equal(2, PlayerPrefs.GetInt("lvlStge3Stars"));
		Assert.True(Find("TwoStars").activeSelf);
	}

	[Theory]
	[InlineData(3, 2, "NoStar")]
	[InlineData(2, 6, "OneStar")]
	public void A_saved_stage_result_is_never_lowered(int saved, float seconds, string shown)
	{
		PlayerPrefs.SetInt("lv2Stge4Stars", saved);
		Start(3);

		Finish(2, 4, seconds);

		Assert.True(Find(shown).activeSelf);
		Assert.Equal(saved, PlayerPrefs.GetInt("lv2Stge4Stars"));
	}

	[Fact]
	public void A_restarted_stage_keeps_the_result_of_its_earlier_run()
	{
		Finish(1, 2, 11);
		Do("click GameManager Restartlevel", "touch Goer Initiallizer", "wait 2", "touch PlayerStopper LevelEnder", "wait 0.1");

		Assert.True(Find("NoStar").activeSelf);
		Assert.Equal(2, PlayerPrefs.GetInt("lvlStge2Stars"));
	}

	[Theory]
	[InlineData(1, 0, 1)]
	[InlineData(2, 0, 2)]
	[InlineData(3, 0, 3)]
	[InlineData(1, 3, 3)]
	[InlineData(2, 3, 3)]
	public void The_first_stage_of_a_level_raises_the_level_unlock(int level, int saved, int unlock)
	{
		PlayerPrefs.SetInt("lvl1access", saved);
		Finish(level, 1, 6);

		Assert.Equal(unlock, PlayerPrefs.GetInt("lvl1access"));
	}

	[Fact]
	public void Later_stages_leave_the_level_unlock_and_the_other_levels_alone()
	{
		PlayerPrefs.SetInt("lvl2Stgeaccess", 1);
		Finish(1, 2, 6);

		Assert.Equal(0, PlayerPrefs.GetInt("lvl1access"));
		Assert.Equal(1, PlayerPrefs.GetInt("lvlStge2Stars"));
		Assert.Equal(0, PlayerPrefs.GetInt("lv2Stge1Stars"));
	}
}
