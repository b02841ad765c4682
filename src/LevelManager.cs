/*
 * Builds a level-select screen on top of PlayerPrefs. Start reads the player name, the heart and
 * score totals, an unlock counter and a star count (0 to 3) for each stage. It also greys out the
 * level 2–5 buttons and caches the three UI Text labels. Every frame, Update writes the totals
 * back and redraws the labels, the unlock badges and each stage's star icons from the static
 * counters, and it makes the next stage or level button clickable again once enough stars exist.
 * The public methods are UI handlers: they swap the level canvas and the stage panels, grey out
 * stage buttons, store a stage number under "Nxtlevel" or a per-level access key, and load scenes
 * by build index.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Every GameObject field is assigned in the Inspector. Start and Update touch nearly all of them
/// every frame, so an unassigned one throws on first use and stops the rest of that method. Objects
/// used with GetComponent&lt;Button&gt;() and GetComponent&lt;Image&gt;() (level2–level5 and every
/// stage button) must carry both components.
/// </summary>
public class LevelManager : MonoBehaviour {

    /// <summary>
    /// Level buttons for levels 1 to 5. Update hides Level1, level2 and level3 when the matching
    /// unlocked badge is shown. level1access greys level2 to level5, and only Update's star checks
    /// re-enable level2 and level3.
    /// </summary>
    public GameObject Level1;
    public GameObject level2;
    public GameObject level3;
    public GameObject level4;
    public GameObject level5;
    /// <summary>
    /// Static, so the value outlives this component. Start fills it from the "Plname" key, and
    /// PlayerPrefs.GetString returns an empty string when that key was never written.
    /// </summary>
    public static string Pname = "";
    /// <summary>
    /// Start reads the UI Text component from each of these three objects and caches them in pname,
    /// Hs and Ss, which Update rewrites every frame.
    /// </summary>
    public GameObject playername;
    public GameObject heartscore;
    public GameObject scorescore;
    /// <summary>
    /// Badges shown in place of Level1, level2 and level3 depending on Leveloneaccess. Update
    /// switches only unlockedlvl1 through unlockedlvl3.
    /// </summary>
    public GameObject unlockedlvl1;
    public GameObject unlockedlvl2;
    public GameObject unlockedlvl3;
    public GameObject unlockedlvl4;
    public GameObject unlockedlvl5;
    /// <summary>
    /// Holder for the level 1 stage 1 star icons. It is shown only when starscorestage1 is 1, 2 or
    /// 3; the other stages use their own lvlNstageMstarcontroller objects.
    /// </summary>
    public GameObject starcontroller;
    /// <summary>
    /// levelcanvas lists the levels. level1stagecanvas hosts all five stage panels despite its
    /// name, and each stagesaccess method hides levelcanvas, shows it and activates exactly one
    /// panel.
    /// </summary>
    public GameObject levelcanvas;
    public GameObject level1stagecanvas;
    public GameObject level1stagepannel;
    public GameObject level2stagepannel;
    public GameObject level3stagepannel;
    public GameObject level4stagepannel;
    public GameObject level5stagepannel;
    /// <summary>
    /// Lock and "no star" markers for level 1 stage 1. Update shows both only while starscorestage1
    /// is 0 and hides them for 1 to 3 stars.
    /// </summary>
    public GameObject lvl1stage1lock;
    public GameObject lvl1stagenostar;
    /// <summary>
    /// Exactly one of these three is shown for a given count: star1 for 1 star, star2 for 2, star3
    /// for 3. They are alternative pictures, not a cumulative row.
    /// </summary>
    public GameObject lvl1stage1star1;
    public GameObject lvl1stage1star2;
    public GameObject lvl1stage1star3;
    /// <summary>
    /// Stage 2 button of level 1. lvl1stage1accessonly greys it. Update re-enables it when stage 1
    /// has stars and hides it entirely once stage 2 itself has stars, leaving
    /// lvl1stage2starcontroller in its place. The later stage fields follow the same pattern.
    /// </summary>
    public GameObject lvl1stage2;
    public GameObject lvl1stage2starcontroller;
    public GameObject lvl1stage2star1;
    public GameObject lvl1stage2star2;
    public GameObject lvl1stage2star3;
    public GameObject lvl1stage3;
    public GameObject lvl1stage3starcontroller;
    public GameObject lvl1stage3star1;
    public GameObject lvl1stage3star2;
    public GameObject lvl1stage3star3;
    public GameObject lvl1stage4;
    public GameObject lvl1stage4starcontroller;
    public GameObject lvl1stage4star1;
    public GameObject lvl1stage4star2;
    public GameObject lvl1stage4star3;
    public GameObject lvl1stage5;
    public GameObject lvl1stage5starcontroller;
    public GameObject lvl1stage5star1;
    public GameObject lvl1stage5star2;
    public GameObject lvl1stage5star3;
    /// <summary>
    /// Level 2 stage objects, per stage: the play button, a star holder, then one object per star
    /// count 1 to 3. Update treats them the same way as the level 1 stage 2–5 objects.
    /// </summary>
    public GameObject Lvl2stage1button;
    public GameObject Lvl2stge1starcontroller;
    public GameObject lvl2stage1star1button;
    public GameObject lvl2stage1star2button;
    public GameObject lvl2stage1star3button;
    public GameObject Lvl2stage2button;
    public GameObject Lvl2stge2starcontroller;
    public GameObject lvl2stage2star1button;
    public GameObject lvl2stage2star2button;
    public GameObject lvl2stage2star3button;
    public GameObject Lvl2stage3button;
    public GameObject Lvl2stge3starcontroller;
    public GameObject lvl2stage3star1button;
    public GameObject lvl2stage3star2button;
    public GameObject lvl2stage3star3button;
    public GameObject Lvl2stage4button;
    public GameObject Lvl2stge4starcontroller;
    public GameObject lvl2stage4star1button;
    public GameObject lvl2stage4star2button;
    public GameObject lvl2stage4star3button;
    public GameObject Lvl2stage5button;
    public GameObject Lvl2stge5starcontroller;
    public GameObject lvl2stage5star1button;
    public GameObject lvl2stage5star2button;
    public GameObject lvl2stage5star3button;
    /// <summary>
    /// Level 3 stage objects, laid out and handled exactly like the level 2 group.
    /// </summary>
    public GameObject Lvl3stage1button;
    public GameObject Lvl3stge1starcontroller;
    public GameObject lvl3stage1star1button;
    public GameObject lvl3stage1star2button;
    public GameObject lvl3stage1star3button;
    public GameObject Lvl3stage2button;
    public GameObject Lvl3stge2starcontroller;
    public GameObject lvl3stage2star1button;
    public GameObject lvl3stage2star2button;
    public GameObject lvl3stage2star3button;
    public GameObject Lvl3stage3button;
    public GameObject Lvl3stge3starcontroller;
    public GameObject lvl3stage3star1button;
    public GameObject lvl3stage3star2button;
    public GameObject lvl3stage3star3button;
    public GameObject Lvl3stage4button;
    public GameObject Lvl3stge4starcontroller;
    public GameObject lvl3stage4star1button;
    public GameObject lvl3stage4star2button;
    public GameObject lvl3stage4star3button;
    public GameObject Lvl3stage5button;
    public GameObject Lvl3stge5starcontroller;
    public GameObject lvl3stage5star1button;
    public GameObject lvl3stage5star2button;
    public GameObject lvl3stage5star3button;


    
    /// <summary>
    /// Unlock counter loaded from "lvl1access". Update acts on the values 0 to 3, and any other
    /// value leaves the level badges as they were.
    /// </summary>
    public static int Leveloneaccess = 0;
    /// <summary>
    /// Stored totals from "HScore" and "SScore". Start copies them into SumHearts and SumScore,
    /// which are what is shown and saved.
    /// </summary>
    public static int HeartScore = 0;
    public static int Scorescore = 0;
    /// <summary>
    /// Star counts per stage, expected to be 0 to 3. PlayerPrefs.GetInt returns 0 for a missing
    /// key, so a fresh install shows every stage with no stars. A value outside 0 to 3 matches none
    /// of Update's branches and leaves that stage's objects in their previous state.
    /// </summary>
    public static int starscorestage1 = 0;
    public static int starscorestage2 = 0;
    public static int starscorestage3 = 0;
    public static int starscorestage4 = 0;
    public static int starscorestage5 = 0;
    public static int lvl2starscorestage1 = 0;
    public static int lvl2starscorestage2 = 0;
    public static int lvl2starscorestage3 = 0;
    public static int lvl2starscorestage4 = 0;
    public static int lvl2starscorestage5 = 0;
    public static int lvl3starscorestage1 = 0;
    public static int lvl3starscorestage2 = 0;
    public static int lvl3starscorestage3 = 0;
    public static int lvl3starscorestage4 = 0;
    public static int lvl3starscorestage5 = 0;
    public static int lvl4starscorestage1 = 0;
    public static int lvl4starscorestage2 = 0;
    public static int lvl4starscorestage3 = 0;
    public static int lvl4starscorestage4 = 0;
    public static int lvl4starscorestage5 = 0;
    public static int lvl5starscorestage1 = 0;
    public static int lvl5starscorestage2 = 0;
    public static int lvl5starscorestage3 = 0;
    public static int lvl5starscorestage4 = 0;
    public static int lvl5starscorestage5 = 0;
    public static int lvl1stage2access = 0;
    public static int scoreadditive = 0;
    public static int Heartadditive = 0;
    /// <summary>
    /// Running totals that Update writes to "HScore" and "SScore" and displays every frame. Any
    /// change made to them elsewhere reaches PlayerPrefs within one frame.
    /// </summary>
    public static int SumScore = 0;
    public static int SumHearts = 0;
    /// <summary>
    /// Cached Text components, null until Start runs. Update dereferences them, so it depends on
    /// Start having completed.
    /// </summary>
    Text pname;
    Text Hs;
    Text Ss;


	/// <summary>
	/// Order matters here. The stage canvas is hidden and later levels are greyed before the first
	/// Update, so Update's unlock checks decide which level buttons become clickable again. The
	/// Text components must be cached before Update runs, because Update uses them unconditionally.
	/// </summary>
	void Start () {
        

        // Time.timeScale is global and survives scene loads, so setting it to 1 here makes this
        // scene run at normal speed whatever value the previous scene left.
        Time.timeScale = 1;

        // Read before the counters so the greeting label has a value on the first frame; a missing
        // "Plname" key gives an empty string.
        Pname = PlayerPrefs.GetString("Plname");

		// Start shows the level list first; the stage canvas appears only when a stagesaccess
		// method is called.
		level1stagecanvas.SetActive (false);
        // Greys level2 to level5. Update only ever sets interactable to true, never back to false,
        // so within this scene this is the one step that locks levels.
        level1access();
        // GetComponent<Text>() returns null if the object has no Text, and Update would then throw
        // when it assigns .text.
        pname = playername.GetComponent<Text>();
        Hs = heartscore.GetComponent<Text>();
        Ss = scorescore.GetComponent<Text>();
        
        
        // Each GetInt falls back to 0 when its key is missing, which Update treats as locked or
        // zero stars.
        Leveloneaccess = PlayerPrefs.GetInt("lvl1access");
        HeartScore = PlayerPrefs.GetInt("HScore");
        Scorescore = PlayerPrefs.GetInt("SScore");

        // Stage 1 uses the key "Stge1Stars" while stages 2 to 5 use "lvlStge2Stars" to
        // "lvlStge5Stars". These strings must match whatever code writes the star counts, or the
        // counts stay 0 here.
        starscorestage1 = PlayerPrefs.GetInt("Stge1Stars");
        starscorestage2 = PlayerPrefs.GetInt("lvlStge2Stars");
        starscorestage3 = PlayerPrefs.GetInt("lvlStge3Stars");
        starscorestage4 = PlayerPrefs.GetInt("lvlStge4Stars");
        starscorestage5 = PlayerPrefs.GetInt("lvlStge5Stars");

        // Level 2 keys follow the pattern "lv2StgeNStars" with N from 1 to 5.
        lvl2starscorestage1 = PlayerPrefs.GetInt("lv2Stge1Stars");
        lvl2starscorestage2 = PlayerPrefs.GetInt("lv2Stge2Stars");
        lvl2starscorestage3 = PlayerPrefs.GetInt("lv2Stge3Stars");
        lvl2starscorestage4 = PlayerPrefs.GetInt("lv2Stge4Stars");
        lvl2starscorestage5 = PlayerPrefs.GetInt("lv2Stge5Stars");

        // Level 3 keys follow "lv3StgeNStars". The level 4 and level 5 groups below use "lv4" and
        // "lv5" the same way.
        lvl3starscorestage1 = PlayerPrefs.GetInt("lv3Stge1Stars");
        lvl3starscorestage2 = PlayerPrefs.GetInt("lv3Stge2Stars");
        lvl3starscorestage3 = PlayerPrefs.GetInt("lv3Stge3Stars");
        lvl3starscorestage4 = PlayerPrefs.GetInt("lv3Stge4Stars");
        lvl3starscorestage5 = PlayerPrefs.GetInt("lv3Stge5Stars");

        lvl4starscorestage1 = PlayerPrefs.GetInt("lv4Stge1Stars");
        lvl4starscorestage2 = PlayerPrefs.GetInt("lv4Stge2Stars");
        lvl4starscorestage3 = PlayerPrefs.GetInt("lv4Stge3Stars");
        lvl4starscorestage4 = PlayerPrefs.GetInt("lv4Stge4Stars");
        lvl4starscorestage5 = PlayerPrefs.GetInt("lv4Stge5Stars");

        lvl5starscorestage1 = PlayerPrefs.GetInt("lv5Stge1Stars");
        lvl5starscorestage2 = PlayerPrefs.GetInt("lv5Stge2Stars");
        lvl5starscorestage3 = PlayerPrefs.GetInt("lv5Stge3Stars");
        lvl5starscorestage4 = PlayerPrefs.GetInt("lv5Stge4Stars");
        lvl5starscorestage5 = PlayerPrefs.GetInt("lv5Stge5Stars");

        // Seeding the running totals from storage means the per-frame write-back in Update stores
        // the same numbers unless other code changes SumScore or SumHearts.
        SumScore = Scorescore;
        SumHearts = HeartScore;
	}
	
	/// <summary>
	/// Runs every frame and recomputes the whole screen from the static counters. Each stage block
	/// normally sets every object it owns, so a counter changed by other code shows up on the next
	/// frame. Blocks run in stage order and only enable the next button; they never disable it.
	/// </summary>
	void Update () {
        
        // PlayerPrefs.SetInt every frame keeps the stored totals equal to SumHearts and SumScore
        // without any explicit save call in this class.
        PlayerPrefs.SetInt("HScore", SumHearts);
        PlayerPrefs.SetInt("SScore", SumScore);

        // For example, with Pname "Kim" the label reads "Welcome!   Kim"; with an empty Pname it
        // is "Welcome!" followed by three spaces.
        pname.text = "Welcome!" + "   " + Pname;
        // Concatenating with "" turns the int into text, so SumHearts 12 shows as "12".
        Hs.text = "" + SumHearts;
        Ss.text = "" + SumScore;


        // Each value shows the unlocked badges for levels 1 up to that value and hides the
        // matching level buttons. With 2, unlockedlvl1 and unlockedlvl2 are shown while Level1 and
        // level2 are hidden. Only the 0 branch turns a level button back on, and only Level1.
        if (Leveloneaccess == 3)
        {
            unlockedlvl3.SetActive(true);
            level3.SetActive(false);
            unlockedlvl2.SetActive(true);
            level2.SetActive(false);
            unlockedlvl1.SetActive(true);
            Level1.SetActive(false);
        }

        if (Leveloneaccess == 2)
        {
            unlockedlvl2.SetActive(true);
            level2.SetActive(false);
            unlockedlvl1.SetActive(true);
            Level1.SetActive(false);
        }

        if (Leveloneaccess == 1)
        {
            unlockedlvl1.SetActive(true);
            Level1.SetActive(false);
           
        }

        if (Leveloneaccess == 0)
        {
            unlockedlvl1.SetActive(false);
            Level1.SetActive(true);
        }

        // Level 1 stage 1. With 0 stars the lock and the "no star" marker are shown. With 1, 2 or
        // 3 stars the holder and the single matching star object are shown, and stage 2 becomes
        // clickable with a white tint.
        if (starscorestage1 == 0)
        {
            starcontroller.SetActive(false);
            lvl1stagenostar.SetActive(true);
            lvl1stage1star1.SetActive(false);
            lvl1stage1star2.SetActive(false);
            lvl1stage1star3.SetActive(false);
            lvl1stage1lock.SetActive(true);
        }

        if (starscorestage1 == 1)
        {
            // Shared by the 1, 2 and 3 branches: any nonzero count unlocks stage 2. With
            // starscorestage1 = 2, star2 is shown while star1 and star3 are hidden.
            starcontroller.SetActive(true);
            lvl1stagenostar.SetActive(false);
            lvl1stage1star1.SetActive(true);
            lvl1stage1star2.SetActive(false);
            lvl1stage1star3.SetActive(false);
            lvl1stage1lock.SetActive(false);
            // Both lines are needed: interactable lets the button receive clicks, and the white
            // tint replaces the grey set by lvl1stage1accessonly.
            lvl1stage2.GetComponent<Button>().interactable = true;
            lvl1stage2.GetComponent<Image>().color = Color.white;
        }

        if (starscorestage1 == 2)
        {
            starcontroller.SetActive(true);
            lvl1stagenostar.SetActive(false);
            lvl1stage1star1.SetActive(false);
            lvl1stage1star2.SetActive(true);
            lvl1stage1star3.SetActive(false);
            lvl1stage1lock.SetActive(false);
            lvl1stage2.GetComponent<Button>().interactable = true;
            lvl1stage2.GetComponent<Image>().color = Color.white;
        }

        if (starscorestage1 == 3)
        {
            starcontroller.SetActive(true);
            lvl1stagenostar.SetActive(false);
            lvl1stage1star1.SetActive(false);
            lvl1stage1star2.SetActive(false);
            lvl1stage1star3.SetActive(true);
            lvl1stage1lock.SetActive(false);
            lvl1stage2.GetComponent<Button>().interactable = true;
            lvl1stage2.GetComponent<Image>().color = Color.white;
        }


        // Stage 2 Condition - external scripts
        if (starscorestage2 == 0)
        {
            // Level 1 stage 2. Unlike stage 1, the stage button itself is active only at 0 stars;
            // with 1 to 3 stars it is hidden and the star holder shows the result instead.
            lvl1stage2starcontroller.SetActive(false);
            lvl1stage2star1.SetActive(false);
            lvl1stage2star2.SetActive(false);
            lvl1stage2star3.SetActive(false);
            lvl1stage2.SetActive(true);
        }

        if (starscorestage2 == 1)
        {
            lvl1stage2starcontroller.SetActive(true);
            lvl1stage2star1.SetActive(true);
            lvl1stage2star2.SetActive(false);
            lvl1stage2star3.SetActive(false);
            lvl1stage2.SetActive(false);
            // Any nonzero count for stage 2 unlocks stage 3. The same step repeats in the 2- and
            // 3-star branches below, so the unlock does not depend on the exact count.
            lvl1stage3.GetComponent<Button>().interactable = true;
            lvl1stage3.GetComponent<Image>().color = Color.white;
        }

        if (starscorestage2 == 2)
        {
            lvl1stage2starcontroller.SetActive(true);
            lvl1stage2star1.SetActive(false);
            lvl1stage2star2.SetActive(true);
            lvl1stage2star3.SetActive(false);
            lvl1stage2.SetActive(false);
            lvl1stage3.GetComponent<Button>().interactable = true;
            lvl1stage3.GetComponent<Image>().color = Color.white;
        }

        if (starscorestage2 == 3)
        {
            lvl1stage2starcontroller.SetActive(true);
            lvl1stage2star1.SetActive(false);
            lvl1stage2star2.SetActive(false);
            lvl1stage2star3.SetActive(true);
            lvl1stage2.SetActive(false);
            lvl1stage3.GetComponent<Button>().interactable = true;
            lvl1stage3.GetComponent<Image>().color = Color.white;
        }


        // Stage 3 Condition - external scripts

        if (starscorestage3 == 0)
        {
            // Level 1 stage 3 follows the stage 2 pattern: the button is visible at 0 stars, star
            // objects appear for 1 to 3, and stage 4 unlocks.
            lvl1stage3starcontroller.SetActive(false);
            lvl1stage3star1.SetActive(false);
            lvl1stage3star2.SetActive(false);
            lvl1stage3star3.SetActive(false);
            lvl1stage3.SetActive(true);
        }

        if (starscorestage3 == 1)
        {
            lvl1stage3starcontroller.SetActive(true);
            lvl1stage3star1.SetActive(true);
            lvl1stage3star2.SetActive(false);
            lvl1stage3star3.SetActive(false);
            lvl1stage3.SetActive(false);
            // Stage 4 becomes clickable and white as soon as stage 3 has at least one star.
            lvl1stage4.GetComponent<Button>().interactable = true;
            lvl1stage4.GetComponent<Image>().color = Color.white;
        }

        if (starscorestage3 == 2)
        {
            lvl1stage3starcontroller.SetActive(true);
            lvl1stage3star1.SetActive(false);
            lvl1stage3star2.SetActive(true);
            lvl1stage3star3.SetActive(false);
            lvl1stage3.SetActive(false);
            lvl1stage4.GetComponent<Button>().interactable = true;
            lvl1stage4.GetComponent<Image>().color = Color.white;
        }

        if (starscorestage3 == 3)
        {
            lvl1stage3starcontroller.SetActive(true);
            lvl1stage3star1.SetActive(false);
            lvl1stage3star2.SetActive(false);
            lvl1stage3star3.SetActive(true);
            lvl1stage3.SetActive(false);
            lvl1stage4.GetComponent<Button>().interactable = true;
            lvl1stage4.GetComponent<Image>().color = Color.white;
        }


        // Stage 4 Condition - external scripts

        if (starscorestage4 == 0)
        {
            // Level 1 stage 4, same pattern as stages 2 and 3; its nonzero branches unlock stage
            // 5.
            lvl1stage4starcontroller.SetActive(false);
            lvl1stage4star1.SetActive(false);
            lvl1stage4star2.SetActive(false);
            lvl1stage4star3.SetActive(false);
            lvl1stage4.SetActive(true);
        }

        if (starscorestage4 == 1)
        {
            lvl1stage4starcontroller.SetActive(true);
            lvl1stage4star1.SetActive(true);
            lvl1stage4star2.SetActive(false);
            lvl1stage4star3.SetActive(false);
            lvl1stage4.SetActive(false);
            // Stage 5 is re-enabled every frame while stage 4 has stars, which overrides any
            // greying by lvl1stage1accessonly on the next frame.
            lvl1stage5.GetComponent<Button>().interactable = true;
            lvl1stage5.GetComponent<Image>().color = Color.white;
        }

        if (starscorestage4 == 2)
        {
            lvl1stage4starcontroller.SetActive(true);
            lvl1stage4star1.SetActive(false);
            lvl1stage4star2.SetActive(true);
            lvl1stage4star3.SetActive(false);
            lvl1stage4.SetActive(false);
            lvl1stage5.GetComponent<Button>().interactable = true;
            lvl1stage5.GetComponent<Image>().color = Color.white;
        }

        if (starscorestage4 == 3)
        {
            lvl1stage4starcontroller.SetActive(true);
            lvl1stage4star1.SetActive(false);
            lvl1stage4star2.SetActive(false);
            lvl1stage4star3.SetActive(true);
            lvl1stage4.SetActive(false);
            lvl1stage5.GetComponent<Button>().interactable = true;
            lvl1stage5.GetComponent<Image>().color = Color.white;
        }

        // Stage 5 Condition - external scripts

        if (starscorestage5 == 0)
        {
            // At 0 stars this branch only hides the holder and shows the button. The three star
            // objects keep whatever active state they already had.
            lvl1stage5starcontroller.SetActive(false);
            lvl1stage5.SetActive(true);
        }

        if (starscorestage5 == 1)
        {
            // With 1 or 2 stars on stage 5 the result is shown but nothing further unlocks; only
            // the 3-star branch below enables level 2.
            lvl1stage5starcontroller.SetActive(true);
            lvl1stage5star1.SetActive(true);
            lvl1stage5star2.SetActive(false);
            lvl1stage5star3.SetActive(false);
            lvl1stage5.SetActive(false);
        }

        if (starscorestage5 == 2)
        {
            lvl1stage5starcontroller.SetActive(true);
            lvl1stage5star1.SetActive(false);
            lvl1stage5star2.SetActive(true);
            lvl1stage5star3.SetActive(false);
            lvl1stage5.SetActive(false);
        }

        if (starscorestage5 == 3)
        {
            lvl1stage5starcontroller.SetActive(true);
            lvl1stage5star1.SetActive(false);
            lvl1stage5star2.SetActive(false);
            lvl1stage5star3.SetActive(true);
            lvl1stage5.SetActive(false);
            // level2 becomes clickable only with exactly 3 stars on level 1 stage 5. With 1 or 2
            // stars it stays grey, as set by level1access in Start.
            level2.GetComponent<Button>().interactable = true;
            level2.GetComponent<Image>().color = Color.white;
        }




        // Level 2 start accesss - stage acces

        // level 2 - stage 1 - conditio control.

        if (lvl2starscorestage1 == 0)
        {
            // Level 2 stage 1. lvl2stage1accessonly never greys Lvl2stage1button, so this stage is
            // clickable whenever the level 2 panel is open and it has 0 stars.
            Lvl2stge1starcontroller.SetActive(false);
            Lvl2stage1button.SetActive(true);
            lvl2stage1star1button.SetActive(false);
            lvl2stage1star2button.SetActive(false);
            lvl2stage1star3button.SetActive(false);
        }

        if (lvl2starscorestage1 == 1)
        {
            Lvl2stge1starcontroller.SetActive(true);
            Lvl2stage1button.SetActive(false);
            lvl2stage1star1button.SetActive(true);
            lvl2stage1star2button.SetActive(false);
            lvl2stage1star3button.SetActive(false);
            // Any star on level 2 stage 1 unlocks stage 2 by making it clickable and tinting it
            // white.
            Lvl2stage2button.GetComponent<Button>().interactable = true;
            Lvl2stage2button.GetComponent<Image>().color = Color.white;
        }

        if (lvl2starscorestage1 == 2)
        {
            Lvl2stge1starcontroller.SetActive(true);
            Lvl2stage1button.SetActive(false);
            lvl2stage1star1button.SetActive(false);
            lvl2stage1star2button.SetActive(true);
            lvl2stage1star3button.SetActive(false);
            Lvl2stage2button.GetComponent<Button>().interactable = true;
            Lvl2stage2button.GetComponent<Image>().color = Color.white;

        }

        if (lvl2starscorestage1 == 3)
        {
            Lvl2stge1starcontroller.SetActive(true);
            Lvl2stage1button.SetActive(false);
            lvl2stage1star1button.SetActive(false);
            lvl2stage1star2button.SetActive(false);
            lvl2stage1star3button.SetActive(true);
            Lvl2stage2button.GetComponent<Button>().interactable = true;
            Lvl2stage2button.GetComponent<Image>().color = Color.white;
        }


        // level 2 - stage 2 - conditio control.
        
        if (lvl2starscorestage2 == 0)
        {
            // Level 2 stage 2 follows the same pattern: the button is visible only at 0 stars, and
            // 1 to 3 stars show the matching star object and unlock stage 3.
            Lvl2stge2starcontroller.SetActive(false);
            Lvl2stage2button.SetActive(true);
            lvl2stage2star1button.SetActive(false);
            lvl2stage2star2button.SetActive(false);
            lvl2stage2star3button.SetActive(false);
        }

        if (lvl2starscorestage2 == 1)
        {
            Lvl2stge2starcontroller.SetActive(true);
            Lvl2stage2button.SetActive(false);
            lvl2stage2star1button.SetActive(true);
            lvl2stage2star2button.SetActive(false);
            lvl2stage2star3button.SetActive(false);
            Lvl2stage3button.GetComponent<Button>().interactable = true;
            Lvl2stage3button.GetComponent<Image>().color = Color.white;
        }

        if (lvl2starscorestage2 == 2)
        {
            Lvl2stge2starcontroller.SetActive(true);
            Lvl2stage2button.SetActive(false);
            lvl2stage2star1button.SetActive(false);
            lvl2stage2star2button.SetActive(true);
            lvl2stage2star3button.SetActive(false);
            Lvl2stage3button.GetComponent<Button>().interactable = true;
            Lvl2stage3button.GetComponent<Image>().color = Color.white;

        }

        if (lvl2starscorestage2 == 3)
        {
            Lvl2stge2starcontroller.SetActive(true);
            Lvl2stage2button.SetActive(false);
            lvl2stage2star1button.SetActive(false);
            lvl2stage2star2button.SetActive(false);
            lvl2stage2star3button.SetActive(true);
            Lvl2stage3button.GetComponent<Button>().interactable = true;
            Lvl2stage3button.GetComponent<Image>().color = Color.white;
        }


        // level 2 - stage 3 - conditio control.

        if (lvl2starscorestage3 == 0)
        {
            // Level 2 stage 3; its nonzero branches unlock Lvl2stage4button.
            Lvl2stge3starcontroller.SetActive(false);
            Lvl2stage3button.SetActive(true);
            lvl2stage3star1button.SetActive(false);
            lvl2stage3star2button.SetActive(false);
            lvl2stage3star3button.SetActive(false);
        }

        if (lvl2starscorestage3 == 1)
        {
            Lvl2stge3starcontroller.SetActive(true);
            Lvl2stage3button.SetActive(false);
            lvl2stage3star1button.SetActive(true);
            lvl2stage3star2button.SetActive(false);
            lvl2stage3star3button.SetActive(false);
            Lvl2stage4button.GetComponent<Button>().interactable = true;
            Lvl2stage4button.GetComponent<Image>().color = Color.white;
        }

        if (lvl2starscorestage3 == 2)
        {
            Lvl2stge3starcontroller.SetActive(true);
            Lvl2stage3button.SetActive(false);
            lvl2stage3star1button.SetActive(false);
            lvl2stage3star2button.SetActive(true);
            lvl2stage3star3button.SetActive(false);
            Lvl2stage4button.GetComponent<Button>().interactable = true;
            Lvl2stage4button.GetComponent<Image>().color = Color.white;

        }

        if (lvl2starscorestage3 == 3)
        {
            Lvl2stge3starcontroller.SetActive(true);
            Lvl2stage3button.SetActive(false);
            lvl2stage3star1button.SetActive(false);
            lvl2stage3star2button.SetActive(false);
            lvl2stage3star3button.SetActive(true);
            Lvl2stage4button.GetComponent<Button>().interactable = true;
            Lvl2stage4button.GetComponent<Image>().color = Color.white;
        }



        // level 2 - stage 4 - conditio control.

        if (lvl2starscorestage4 == 0)
        {
            // Level 2 stage 4; its nonzero branches unlock Lvl2stage5button.
            Lvl2stge4starcontroller.SetActive(false);
            Lvl2stage4button.SetActive(true);
            lvl2stage4star1button.SetActive(false);
            lvl2stage4star2button.SetActive(false);
            lvl2stage4star3button.SetActive(false);
        }

        if (lvl2starscorestage4 == 1)
        {
            Lvl2stge4starcontroller.SetActive(true);
            Lvl2stage4button.SetActive(false);
            lvl2stage4star1button.SetActive(true);
            lvl2stage4star2button.SetActive(false);
            lvl2stage4star3button.SetActive(false);
            Lvl2stage5button.GetComponent<Button>().interactable = true;
            Lvl2stage5button.GetComponent<Image>().color = Color.white;
        }

        if (lvl2starscorestage4 == 2)
        {
            Lvl2stge4starcontroller.SetActive(true);
            Lvl2stage4button.SetActive(false);
            lvl2stage4star1button.SetActive(false);
            lvl2stage4star2button.SetActive(true);
            lvl2stage4star3button.SetActive(false);
            Lvl2stage5button.GetComponent<Button>().interactable = true;
            Lvl2stage5button.GetComponent<Image>().color = Color.white;

        }

        if (lvl2starscorestage4 == 3)
        {
            Lvl2stge4starcontroller.SetActive(true);
            Lvl2stage4button.SetActive(false);
            lvl2stage4star1button.SetActive(false);
            lvl2stage4star2button.SetActive(false);
            lvl2stage4star3button.SetActive(true);
            Lvl2stage5button.GetComponent<Button>().interactable = true;
            Lvl2stage5button.GetComponent<Image>().color = Color.white;
        }


        // level 2 - stage 5 - conditio control.

        if (lvl2starscorestage5 == 0)
        {
            // Level 2 stage 5. The 0-star branch hides all three star objects, so this block fully
            // resets its icons, unlike level 1 stage 5.
            Lvl2stge5starcontroller.SetActive(false);
            Lvl2stage5button.SetActive(true);
            lvl2stage5star1button.SetActive(false);
            lvl2stage5star2button.SetActive(false);
            lvl2stage5star3button.SetActive(false);
        }

        // With a single star on level 2 stage 5 the result is shown, but level3 is not enabled
        // here.
        if (lvl2starscorestage5 == 1)
        {
            Lvl2stge5starcontroller.SetActive(true);
            Lvl2stage5button.SetActive(false);
            lvl2stage5star1button.SetActive(true);
            lvl2stage5star2button.SetActive(false);
            lvl2stage5star3button.SetActive(false);
        }

        if (lvl2starscorestage5 == 2)
        {
            Lvl2stge5starcontroller.SetActive(true);
            Lvl2stage5button.SetActive(false);
            lvl2stage5star1button.SetActive(false);
            lvl2stage5star2button.SetActive(true);
            lvl2stage5star3button.SetActive(false);
            // level3 becomes clickable with 2 or 3 stars on level 2 stage 5. With 0 or 1 star it
            // keeps the grey, non-interactable state from level1access.
            level3.GetComponent<Button>().interactable = true;
            level3.GetComponent<Image>().color = Color.white;

        }

        if (lvl2starscorestage5 == 3)
        {
            Lvl2stge5starcontroller.SetActive(true);
            Lvl2stage5button.SetActive(false);
            lvl2stage5star1button.SetActive(false);
            lvl2stage5star2button.SetActive(false);
            lvl2stage5star3button.SetActive(true);
            level3.GetComponent<Button>().interactable = true;
            level3.GetComponent<Image>().color = Color.white;
        }



        // Level 3 start accesss - stage acces

        // level 3 - stage 1 - conditio control.

        if (lvl3starscorestage1 == 0)
        {
            // Level 3 stage 1. lvl3stage1accessonly leaves Lvl3stage1button alone, so it stays
            // available while it has no stars.
            Lvl3stge1starcontroller.SetActive(false);
            Lvl3stage1button.SetActive(true);
            lvl3stage1star1button.SetActive(false);
            lvl3stage1star2button.SetActive(false);
            lvl3stage1star3button.SetActive(false);
        }

        if (lvl3starscorestage1 == 1)
        {
            Lvl3stge1starcontroller.SetActive(true);
            Lvl3stage1button.SetActive(false);
            lvl3stage1star1button.SetActive(true);
            lvl3stage1star2button.SetActive(false);
            lvl3stage1star3button.SetActive(false);
            // Any star on level 3 stage 1 unlocks level 3 stage 2.
            Lvl3stage2button.GetComponent<Button>().interactable = true;
            Lvl3stage2button.GetComponent<Image>().color = Color.white;
        }

        if (lvl3starscorestage1 == 2)
        {
            Lvl3stge1starcontroller.SetActive(true);
            Lvl3stage1button.SetActive(false);
            lvl3stage1star1button.SetActive(false);
            lvl3stage1star2button.SetActive(true);
            lvl3stage1star3button.SetActive(false);
            Lvl3stage2button.GetComponent<Button>().interactable = true;
            Lvl3stage2button.GetComponent<Image>().color = Color.white;

        }

        if (lvl3starscorestage1 == 3)
        {
            Lvl3stge1starcontroller.SetActive(true);
            Lvl3stage1button.SetActive(false);
            lvl3stage1star1button.SetActive(false);
            lvl3stage1star2button.SetActive(false);
            lvl3stage1star3button.SetActive(true);
            Lvl3stage2button.GetComponent<Button>().interactable = true;
            Lvl3stage2button.GetComponent<Image>().color = Color.white;
        }


        // level 3 - stage 2 - conditio control.

        if (lvl3starscorestage2 == 0)
        {
            // Level 3 stage 2 works like the earlier stages; its nonzero branches unlock
            // Lvl3stage3button.
            Lvl3stge2starcontroller.SetActive(false);
            Lvl3stage2button.SetActive(true);
            lvl3stage2star1button.SetActive(false);
            lvl3stage2star2button.SetActive(false);
            lvl3stage2star3button.SetActive(false);
        }

        if (lvl3starscorestage2 == 1)
        {
            Lvl3stge2starcontroller.SetActive(true);
            Lvl3stage2button.SetActive(false);
            lvl3stage2star1button.SetActive(true);
            lvl3stage2star2button.SetActive(false);
            lvl3stage2star3button.SetActive(false);
            Lvl3stage3button.GetComponent<Button>().interactable = true;
            Lvl3stage3button.GetComponent<Image>().color = Color.white;
        }

        if (lvl3starscorestage2 == 2)
        {
            Lvl3stge2starcontroller.SetActive(true);
            Lvl3stage2button.SetActive(false);
            lvl3stage2star1button.SetActive(false);
            lvl3stage2star2button.SetActive(true);
            lvl3stage2star3button.SetActive(false);
            Lvl3stage3button.GetComponent<Button>().interactable = true;
            Lvl3stage3button.GetComponent<Image>().color = Color.white;

        }

        if (lvl3starscorestage2 == 3)
        {
            Lvl3stge2starcontroller.SetActive(true);
            Lvl3stage2button.SetActive(false);
            lvl3stage2star1button.SetActive(false);
            lvl3stage2star2button.SetActive(false);
            lvl3stage2star3button.SetActive(true);
            Lvl3stage3button.GetComponent<Button>().interactable = true;
            Lvl3stage3button.GetComponent<Image>().color = Color.white;
        }


        // level 3 - stage 3 - conditio control.

        if (lvl3starscorestage3 == 0)
        {
            // Level 3 stage 3; its nonzero branches unlock Lvl3stage4button.
            Lvl3stge3starcontroller.SetActive(false);
            Lvl3stage3button.SetActive(true);
            lvl3stage3star1button.SetActive(false);
            lvl3stage3star2button.SetActive(false);
            lvl3stage3star3button.SetActive(false);
        }

        if (lvl3starscorestage3 == 1)
        {
            Lvl3stge3starcontroller.SetActive(true);
            Lvl3stage3button.SetActive(false);
            lvl3stage3star1button.SetActive(true);
            lvl3stage3star2button.SetActive(false);
            lvl3stage3star3button.SetActive(false);
            Lvl3stage4button.GetComponent<Button>().interactable = true;
            Lvl3stage4button.GetComponent<Image>().color = Color.white;
        }

        if (lvl3starscorestage3 == 2)
        {
            Lvl3stge3starcontroller.SetActive(true);
            Lvl3stage3button.SetActive(false);
            lvl3stage3star1button.SetActive(false);
            lvl3stage3star2button.SetActive(true);
            lvl3stage3star3button.SetActive(false);
            Lvl3stage4button.GetComponent<Button>().interactable = true;
            Lvl3stage4button.GetComponent<Image>().color = Color.white;

        }

        if (lvl3starscorestage3 == 3)
        {
            Lvl3stge3starcontroller.SetActive(true);
            Lvl3stage3button.SetActive(false);
            lvl3stage3star1button.SetActive(false);
            lvl3stage3star2button.SetActive(false);
            lvl3stage3star3button.SetActive(true);
            Lvl3stage4button.GetComponent<Button>().interactable = true;
            Lvl3stage4button.GetComponent<Image>().color = Color.white;
        }



        // level 3 - stage 4 - conditio control.

        if (lvl3starscorestage4 == 0)
        {
            // Level 3 stage 4; its nonzero branches unlock Lvl3stage5button.
            Lvl3stge4starcontroller.SetActive(false);
            Lvl3stage4button.SetActive(true);
            lvl3stage4star1button.SetActive(false);
            lvl3stage4star2button.SetActive(false);
            lvl3stage4star3button.SetActive(false);
        }

        if (lvl3starscorestage4 == 1)
        {
            Lvl3stge4starcontroller.SetActive(true);
            Lvl3stage4button.SetActive(false);
            lvl3stage4star1button.SetActive(true);
            lvl3stage4star2button.SetActive(false);
            lvl3stage4star3button.SetActive(false);
            Lvl3stage5button.GetComponent<Button>().interactable = true;
            Lvl3stage5button.GetComponent<Image>().color = Color.white;
        }

        if (lvl3starscorestage4 == 2)
        {
            Lvl3stge4starcontroller.SetActive(true);
            Lvl3stage4button.SetActive(false);
            lvl3stage4star1button.SetActive(false);
            lvl3stage4star2button.SetActive(true);
            lvl3stage4star3button.SetActive(false);
            Lvl3stage5button.GetComponent<Button>().interactable = true;
            Lvl3stage5button.GetComponent<Image>().color = Color.white;

        }

        if (lvl3starscorestage4 == 3)
        {
            Lvl3stge4starcontroller.SetActive(true);
            Lvl3stage4button.SetActive(false);
            lvl3stage4star1button.SetActive(false);
            lvl3stage4star2button.SetActive(false);
            lvl3stage4star3button.SetActive(true);
            Lvl3stage5button.GetComponent<Button>().interactable = true;
            Lvl3stage5button.GetComponent<Image>().color = Color.white;
        }


        // level 3 - stage 5 - conditio control.

        if (lvl3starscorestage5 == 0)
        {
            // Level 3 stage 5. None of its branches enables another button, so level4 and level5
            // keep the grey state set by level1access.
            Lvl3stge5starcontroller.SetActive(false);
            Lvl3stage5button.SetActive(true);
            lvl3stage5star1button.SetActive(false);
            lvl3stage5star2button.SetActive(false);
            lvl3stage5star3button.SetActive(false);
        }

        if (lvl3starscorestage5 == 1)
        {
            Lvl3stge5starcontroller.SetActive(true);
            Lvl3stage5button.SetActive(false);
            lvl3stage5star1button.SetActive(true);
            lvl3stage5star2button.SetActive(false);
            lvl3stage5star3button.SetActive(false);
        }

        if (lvl3starscorestage5 == 2)
        {
            Lvl3stge5starcontroller.SetActive(true);
            Lvl3stage5button.SetActive(false);
            lvl3stage5star1button.SetActive(false);
            lvl3stage5star2button.SetActive(true);
            lvl3stage5star3button.SetActive(false);
        }

        if (lvl3starscorestage5 == 3)
        {
            Lvl3stge5starcontroller.SetActive(true);
            Lvl3stage5button.SetActive(false);
            lvl3stage5star1button.SetActive(false);
            lvl3stage5star2button.SetActive(false);
            lvl3stage5star3button.SetActive(true);
        }

        
	}

    // Level Access ////////////////////////////////////

    public void level1access()
    {
        // Disables clicks on the level 2–5 buttons and tints them grey, leaving Level1 untouched.
        // Update can later undo this only for level2 and level3.
        level2.GetComponent<Button>().interactable = false;
        level2.GetComponent<Image>().color = Color.grey;

        level3.GetComponent<Button>().interactable = false;
        level3.GetComponent<Image>().color = Color.grey;

        level4.GetComponent<Button>().interactable = false;
        level4.GetComponent<Image>().color = Color.grey;

        level5.GetComponent<Image>().color = Color.grey;
        level5.GetComponent<Button>().interactable = false;


       
    }
    public void level1stagesaccess()
    {
        // Swaps the level list for the stage canvas and shows only the level 1 panel. Every panel
        // is set explicitly, so the result does not depend on which panel was open before.
        levelcanvas.SetActive(false);
        level1stagecanvas.SetActive(true); 
        
        level1stagecanvas.SetActive(true);
        level2stagepannel.SetActive(false);
        level1stagepannel.SetActive(true);
        level3stagepannel.SetActive(false);
        level4stagepannel.SetActive(false);
        level5stagepannel.SetActive(false);
    }

    public void level2stagesaccess()
    {
        // Same swap as level1stagesaccess, but only level2stagepannel is left active.
        levelcanvas.SetActive(false);
        level1stagecanvas.SetActive(true);    
        
        level2stagepannel.SetActive(true);
        level1stagepannel.SetActive(false);
        level3stagepannel.SetActive(false);
        level4stagepannel.SetActive(false);
        level5stagepannel.SetActive(false);
    }

    public void level3stagesaccess()
    {
        // Shows the stage canvas with only the level 3 panel active.
        levelcanvas.SetActive(false);
        level1stagecanvas.SetActive(true); 
        
        level2stagepannel.SetActive(false);
        level1stagepannel.SetActive(false);
        level3stagepannel.SetActive(true);
        level4stagepannel.SetActive(false);
        level5stagepannel.SetActive(false);
    }

    public void level4stagesaccess()
    {
        // Shows the stage canvas with only the level 4 panel active.
        levelcanvas.SetActive(false);
        level1stagecanvas.SetActive(true); 
        
        level2stagepannel.SetActive(false);
        level1stagepannel.SetActive(false);
        level3stagepannel.SetActive(false);
        level4stagepannel.SetActive(true);
        level5stagepannel.SetActive(false);
    }

    public void level5stagesaccess()
    {
        // Shows the stage canvas with only the level 5 panel active.
        levelcanvas.SetActive(false);
        level1stagecanvas.SetActive(true); 
        
        level2stagepannel.SetActive(false);
        level1stagepannel.SetActive(false);
        level3stagepannel.SetActive(false);
        level4stagepannel.SetActive(false);
        level5stagepannel.SetActive(true);
    }

    public void exittolevel()
    {
        // Returns to the level list. The stage panels keep their current active states, and the
        // next stagesaccess call sets all five again.
        levelcanvas.SetActive(true);
        level1stagecanvas.SetActive(false);
    }

    public void lvl1stage1accessonly()
    {
        // Greys level 1 stages 2 to 5. Update re-enables, on the next frame, every stage whose
        // predecessor has at least one star. With starscorestage1 = 1 and starscorestage2 = 0,
        // stage 2 is clickable again after one frame while stages 3 to 5 stay grey.
        lvl1stage2.GetComponent<Button>().interactable = false;
        lvl1stage2.GetComponent<Image>().color = Color.grey;

        lvl1stage3.GetComponent<Button>().interactable = false;
        lvl1stage3.GetComponent<Image>().color = Color.grey;

        lvl1stage4.GetComponent<Button>().interactable = false;
        lvl1stage4.GetComponent<Image>().color = Color.grey;

        lvl1stage5.GetComponent<Button>().interactable = false;
        lvl1stage5.GetComponent<Image>().color = Color.grey;
    }

    public void lvl2stage1accessonly()
    {
        // The level 2 version of lvl1stage1accessonly: greys stages 2 to 5, and Update re-enables
        // them stage by stage from the lvl2 star counts.
        Lvl2stage2button.GetComponent<Button>().interactable = false;
        Lvl2stage2button.GetComponent<Image>().color = Color.grey;

        Lvl2stage3button.GetComponent<Button>().interactable = false;
        Lvl2stage3button.GetComponent<Image>().color = Color.grey;

        Lvl2stage4button.GetComponent<Button>().interactable = false;
        Lvl2stage4button.GetComponent<Image>().color = Color.grey;

        Lvl2stage5button.GetComponent<Button>().interactable = false;
        Lvl2stage5button.GetComponent<Image>().color = Color.grey;
    }

    public void lvl3stage1accessonly()
    {
        // The level 3 version: greys level 3 stages 2 to 5 until Update re-enables them from the
        // lvl3 star counts.
        Lvl3stage2button.GetComponent<Button>().interactable = false;
        Lvl3stage2button.GetComponent<Image>().color = Color.grey;

        Lvl3stage3button.GetComponent<Button>().interactable = false;
        Lvl3stage3button.GetComponent<Image>().color = Color.grey;

        Lvl3stage4button.GetComponent<Button>().interactable = false;
        Lvl3stage4button.GetComponent<Image>().color = Color.grey;

        Lvl3stage5button.GetComponent<Button>().interactable = false;
        Lvl3stage5button.GetComponent<Image>().color = Color.grey;
    }


    public void loadstagescene1()
    {
        // Loads the scene at build index 4. The stage number stored under "Nxtlevel" by the
        // lvlNloadstageM methods stays in PlayerPrefs for whatever reads that key after the load.
        Application.LoadLevel(4);
    }
    public void lvl1loadstage1()
    {
        // Every lvlNloadstageM method stores 5 × (N − 1) + M + 4 under "Nxtlevel". Level 1 stage 1
        // gives 5 and level 2 stage 3 gives 5 + 3 + 4 = 12. Each call overwrites the previous
        // value.
        PlayerPrefs.SetInt("Nxtlevel" , 5);
    }

    public void lvl1loadstage2()
    {
        PlayerPrefs.SetInt("Nxtlevel" , 6);
    }

    public void lvl1loadstage3()
    {
        PlayerPrefs.SetInt("Nxtlevel" , 7);
    }

    public void lvl1loadstage4()
    {
        PlayerPrefs.SetInt("Nxtlevel" , 8);
    }

    public void lvl1loadstage5()
    {
        PlayerPrefs.SetInt("Nxtlevel" , 9);
    }

    public void lvl2loadstage1()
    {
        // Level 2 continues the sequence from 10 for stage 1 up to 14 for stage 5.
        PlayerPrefs.SetInt("Nxtlevel", 10);
    }

    public void lvl2loadstage2()
    {
        PlayerPrefs.SetInt("Nxtlevel", 11);
    }

    public void lvl2loadstage3()
    {
        PlayerPrefs.SetInt("Nxtlevel", 12);
    }

    public void lvl2loadstage4()
    {
        PlayerPrefs.SetInt("Nxtlevel", 13);
    }

    public void lvl2loadstage5()
    {
        PlayerPrefs.SetInt("Nxtlevel", 14);
    }

    public void lvl3loadstage1()
    {
        // Level 3 continues the sequence from 15 for stage 1 up to 19 for stage 5, the highest
        // value stored under "Nxtlevel" by this class.
        PlayerPrefs.SetInt("Nxtlevel", 15);
    }

    public void lvl3loadstage2()
    {
        PlayerPrefs.SetInt("Nxtlevel", 16);
    }

    public void lvl3loadstage3()
    {
        PlayerPrefs.SetInt("Nxtlevel", 17);
    }

    public void lvl3loadstage4()
    {
        PlayerPrefs.SetInt("Nxtlevel", 18);
    }

    public void lvl3loadstage5()
    {
        PlayerPrefs.SetInt("Nxtlevel", 19);
    }




    public void Backtomainmenu()
    {
        // Loads the scene at build index 2. Nothing here saves PlayerPrefs explicitly; the totals
        // were already set by the last Update.
        Application.LoadLevel(2);
    }

    public void lvl1stage1ok()
    {
        // Each lvlNstageMok method stores M under its own per-level key ("lvl1Stgeaccess",
        // "lvl2Stgeaccess", "lvl3Stgeaccess"). It overwrites the key rather than keeping a
        // maximum, so calling lvl1stage2ok after lvl1stage5ok leaves 2.
        PlayerPrefs.SetInt("lvl1Stgeaccess", 1);
    }

    public void lvl1stage2ok()
    {
        PlayerPrefs.SetInt("lvl1Stgeaccess", 2);
    }

    public void lvl1stage3ok()
    {
        PlayerPrefs.SetInt("lvl1Stgeaccess", 3);
    }

    public void lvl1stage4ok()
    {
        PlayerPrefs.SetInt("lvl1Stgeaccess", 4);
    }

    public void lvl1stage5ok()
    {
        PlayerPrefs.SetInt("lvl1Stgeaccess", 5);
    }

  
    public void lvl2stage1ok()
    {
        // Level 2 counterpart, writing 1 to 5 under "lvl2Stgeaccess". This class only writes these
        // keys and never reads them back.
        PlayerPrefs.SetInt("lvl2Stgeaccess", 1);
    }

    public void lvl2stage2ok()
    {
        PlayerPrefs.SetInt("lvl2Stgeaccess", 2);
    }

    public void lvl2stage3ok()
    {
        PlayerPrefs.SetInt("lvl2Stgeaccess", 3);
    }

    public void lvl2stage4ok()
    {
        PlayerPrefs.SetInt("lvl2Stgeaccess", 4);
    }

    public void lvl2stage5ok()
    {
        PlayerPrefs.SetInt("lvl2Stgeaccess", 5);
    }


    public void lvl3stage1ok()
    {
        // Level 3 counterpart, writing 1 to 5 under "lvl3Stgeaccess"; like the others, each call
        // replaces the earlier value.
        PlayerPrefs.SetInt("lvl3Stgeaccess", 1);
    }

    public void lvl3stage2ok()
    {
        PlayerPrefs.SetInt("lvl3Stgeaccess", 2);
    }

    public void lvl3stage3ok()
    {
        PlayerPrefs.SetInt("lvl3Stgeaccess", 3);
    }

    public void lvl3stage4ok()
    {
        PlayerPrefs.SetInt("lvl3Stgeaccess", 4);
    }

    public void lvl3stage5ok()
    {
        PlayerPrefs.SetInt("lvl3Stgeaccess", 5);
    }

}
