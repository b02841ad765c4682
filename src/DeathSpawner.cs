/*
 * On contact with a collider tagged "Enemy", it hides the hero's sprite, stops its running, spawns
 * the death and hurt effects here and swaps the level music tracks. It then plays the game-over
 * sound after one second and destroys this object at 1.1 seconds.
 */
using UnityEngine;
using System.Collections;

public class DeathSpawner : MonoBehaviour {
	public GameObject lvlsound;
	public GameObject gmeover;

	private levelsound lvlmusic;
	public GameObject Hero;
	public GameObject deathspawn;
	public GameObject hurteffect;

	private SpriteRenderer herosprite;
	private PlayerGoer playgo;
	private AudioSource gover;
		// Use this for initialization
	void Start () {
		lvlmusic = lvlsound.GetComponent<levelsound> ();
		herosprite = Hero.GetComponent<SpriteRenderer> ();
		playgo = Hero.GetComponent<PlayerGoer> ();
		gover = gmeover.GetComponent<AudioSource> ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void SpawnDeath()
	{
		herosprite.enabled = false;
		playgo.Running = false;

		var spawnposition = transform.position;
		Instantiate (deathspawn, spawnposition, Quaternion.identity);
		Instantiate (hurteffect, spawnposition, Quaternion.identity);

		lvlmusic.audio1.Stop ();
		lvlmusic.audio2.Play (); 

		isDead = true;
	}
	public bool isDead;


	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.tag == "Enemy") 
		{
			SpawnDeath();
			StartCoroutine (GameoverSound(1f));
			// The extra 0.1 seconds lets the one-second coroutine fire, since coroutines stop when
			// their object is destroyed.
			Destroy (gameObject, 1.1f);
		}
	}

	IEnumerator GameoverSound(float delay)
	{
		yield return new WaitForSeconds (delay);
		gover.Play ();
	}
}
