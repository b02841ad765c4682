/*
 * Drives the level's UI state. Each frame it copies the score and heart totals into the result
 * texts and watches the death and level-end flags set by other components, then opens the
 * game-over or win panel after a delay. Menu buttons show panels, play Outro or Intro on the
 * controls and score panel, and freeze or resume time through Time.timeScale. Start must resolve
 * every referenced component before Update reads them.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class GameManager : MonoBehaviour {

	// Use this for initialization
    private StageManager stgmanager;
    public GameObject Stagemanager;
    public GameObject Admob;
    public GameObject Controllers;
    public GameObject Menucanvas;
    public GameObject GameoverPannel;
    public GameObject YouwinPannel;
    public GameObject Pausepannel;
    public GameObject Spannel;
    private Animator anim, Sanim;
    public GameObject Qpannel;
    public GameObject volumesettings;
    public GameObject Ddpawnd;
    public GameObject Lvlend;
    public GameObject Scorer;
    public GameObject Enemy;
    public bool levelended;
    private DeathSpawner Dspawn;
    private LevelEnder lvlend;
    private Fireworksspawner fspawner;
    public GameObject Fireworkspawner;
    public int stagereload;
    public int finalScore,finalHeartScore;
    public GameObject heartscore;
    public GameObject FinalHeartscore;
    public GameObject FinalScorer;
    private HeatCounter heartscre;
    private Starcounter strcount;
    private Scorer Score;
    Text Htext;
    Text Stext;
     

	void Start () {
        // Replaces any inspector value with the object tagged GoogleAdmob, and becomes null if
        // none is found.
        Admob = GameObject.FindGameObjectWithTag("GoogleAdmob");
        levelended = false;
        // Time.timeScale is global and survives scene loads, so without this reset a level
        // reloaded from a frozen menu would start paused.
        Time.timeScale = 1;
        stgmanager = Stagemanager.GetComponent<StageManager>();
        Htext = FinalHeartscore.GetComponent<Text>();
        Stext = FinalScorer.GetComponent<Text>();
        Qpannel.SetActive(false);
        Menucanvas.SetActive(false);
        YouwinPannel.SetActive(false);
        GameoverPannel.SetActive(false);
        volumesettings.SetActive(false);
        Pausepannel.SetActive(false);
        Dspawn = Ddpawnd.GetComponent<DeathSpawner>();
        lvlend = Lvlend.GetComponent<LevelEnder>();
        Score = Scorer.GetComponent<Scorer>();
        fspawner = Fireworkspawner.GetComponent<Fireworksspawner>();
        heartscre = heartscore.GetComponent<HeatCounter>();
        // Cleared so that a flag left set does not open the game-over panel on the first frame.
        Dspawn.isDead = false;
        anim = Controllers.GetComponent<Animator>();
        Sanim = Spannel.GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
        // Copied every frame so the result panels show the latest totals whenever they open.
        finalScore = Score.theScore;
        finalHeartScore = heartscre.currentheart;
        Stext.text = string.Empty + finalScore;
        Htext.text = string.Empty + finalHeartScore;
        
        // Death and level end both play the Outro on the controls and score panel, stop score
        // counting, then open their panel after 2 seconds of game time. Each flag is cleared once
        // read, so each panel is started once.
        if (Dspawn.isDead)
        {
           anim.SetTrigger("Outro");
           Sanim.SetTrigger("Outro");
           Score.scoreCounter = Score.theScore;
           Score.startcounting = false;
            StartCoroutine(GameoverIn(2f));
            Dspawn.isDead = false;
        }

        if (lvlend.LevelEnd)
        {
            Sanim.SetTrigger("Outro");
            anim.SetTrigger("Outro");
            Score.scoreCounter = Score.theScore;
            levelended = true;
            Score.startcounting = false;
            StartCoroutine(Youwin(2f));
            lvlend.LevelEnd = false;
        }

	}
    // start pause menu 
    public void Volumesetting()
    {
        Menucanvas.SetActive(true);
        volumesettings.SetActive(true);
        // Freezes time without the Outro that Pause and Quitting play; unVolumesetting undoes it.
        Time.timeScale = 0;
    }
    public void unVolumesetting()
    {
        Menucanvas.SetActive(false);
        volumesettings.SetActive(false);
        Time.timeScale = 1;
    }
    public void Pause()
    {
        Pausepannel.SetActive(true);
        anim.SetTrigger("Outro");
        Sanim.SetTrigger("Outro");
        Time.timeScale = 0;

    }
    public void Quitting()
    {
        Qpannel.SetActive(true);
        anim.SetTrigger("Outro");
        Sanim.SetTrigger("Outro");
        Time.timeScale = 0;
    }
    public void unquitting()
    {
        Qpannel.SetActive(false);
        anim.SetTrigger("Intro");
        Sanim.SetTrigger("Intro");
        Time.timeScale = 1;
    }
    /// <summary>
    /// Counterpart of Pause: replays Intro and returns time to normal speed.
    /// </summary>
    public void unPause()
    {
        Pausepannel.SetActive(false);
        anim.SetTrigger("Intro");
        Sanim.SetTrigger("Intro");
        Time.timeScale = 1;
    }
    public void Gameover()
    {
        Menucanvas.SetActive(true);
        volumesettings.SetActive(false);
        GameoverPannel.SetActive(true);
        stgmanager.oneStarlevel0();

    }
    public void Levelcomplete()
    {
        Menucanvas.SetActive(true);
        YouwinPannel.SetActive(true);
        // Each call starts another endless spawning loop, so this depends on the level-end flag
        // being handled only once.
        fspawner.FDisplay();

    }
    IEnumerator GameoverIn(float delay)
    {
        // WaitForSeconds counts scaled time, so pausing during the delay holds the panel back
        // until time resumes.
        yield return new WaitForSeconds(delay);
        Gameover();

    }
    IEnumerator Youwin(float delay)
    {
        yield return new WaitForSeconds(delay);
        Levelcomplete();

    }
    public void Quit()
    {
        Application.Quit();
    }
    public void Restartlevel()
    {
        // Reloads the scene whose build index is stored in stagereload; Home and MainMenu load the
        // fixed build indices 3 and 2.
        Application.LoadLevel(stagereload);
    }

    public void Home()
    {
        Application.LoadLevel(3);
    }
    public void MainMenu()
    {
        Application.LoadLevel(2);
    }
}
