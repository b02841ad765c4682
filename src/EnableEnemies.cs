/*
 * Keeps hearts, enemies and Obstacles inactive until a collider tagged "Player" enters this
 * trigger, then activates all three together.
 */
using UnityEngine;

public class EnableEnemies : MonoBehaviour {
	public GameObject hearts;
	public GameObject enemies;
	public GameObject Obstacles;

	// Use this for initialization
	void Start () {
		hearts.SetActive (false);
		enemies.SetActive (false);
		Obstacles.SetActive (false);
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.tag == "Player") 
		{
			hearts.SetActive (true);
			enemies.SetActive (true);
			Obstacles.SetActive (true);
		}
	}
}
