using UnityEngine;
using System.Collections;

public class LevelEnder : MonoBehaviour {

	// Use this for initialization
    private PlayerGoer playgo;
    public GameObject lvlsound;
    public GameObject playerstop;
    private AudioSource Stopsound;
    public GameObject WinGme;
    private AudioSource Winsound;
    private levelsound lvlmusic;
    public GameObject Hero;
    private SpriteRenderer herosprite;
    public GameObject aldenender;
    public GameObject aldned;
    public bool LevelEnd;

	void Start () {
        lvlmusic = lvlsound.GetComponent<levelsound>();
        herosprite = Hero.GetComponent<SpriteRenderer>();
        playgo = Hero.GetComponent<PlayerGoer>();
        Stopsound = playerstop.GetComponent<AudioSource>();
        Winsound = WinGme.GetComponent<AudioSource>();
        
	}
	
	// Update is called once per frame
	void Update () {

	}
    /// <summary>
    /// Hides the hero, stops running and music, spawns aldned at aldenender's position, then raises
    /// LevelEnd for GameManager to read.
    /// </summary>
    public void Endlevel()
    {
        herosprite.enabled = false;
        playgo.Running = false;
        lvlmusic.audio1.Stop();

        Instantiate(aldned, aldenender.transform.position, Quaternion.identity);
        LevelEnd = true;
    }
    void OnTriggerEnter2D(Collider2D other){

        if(other.tag == "PlayerStopper"){
            Endlevel();
            Stopsound.Play();
            // The 3 second destroy delay must exceed the 2 second YWin wait, because destroying
            // the object stops its coroutine before the win sound plays.
            Destroy(this.gameObject, 3);
            StartCoroutine(YWin(2));
        }
    }
    /// <summary>
    /// Leaves LevelEnd to GameManager, which clears it once read: a stay callback can come before
    /// the first Update after entry.
    /// </summary>
    void OnTriggerStay2D(Collider2D other){

        if(other.tag == "PlayerStopper"){
        }
    }

    IEnumerator YWin(float delaytime){

        yield return new WaitForSeconds(delaytime);
        Winsound.Play();

    }
}
