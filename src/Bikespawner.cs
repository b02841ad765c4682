/*
 * When a collider tagged "Player" enters this trigger, the next Update spawns one Biker at
 * spawnerlocation's position, and this object destroys itself 0.02 seconds later.
 */
using UnityEngine;

public class Bikespawner : MonoBehaviour {
	public GameObject Biker;
	public GameObject spawnerlocation;
	
	
	// Update is called once per frame
	void Update () {

		if (spawnbiker) 
		{
			Instantiate (Biker, spawnerlocation.transform.position, Quaternion.identity);
			spawnbiker = false;
				}
	}

	private bool spawnbiker;

	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.tag == "Player") 
		{
			spawnbiker = true;
	
			Destroy (gameObject, 0.02f);
		}
	}
	
	void OnTriggerStay2D(Collider2D other)
	{
		if (other.tag == "Player") 
		{

		}
	}
}
