/*
 * Hides Endlevel at start and shows it once a collider tagged "Player" enters this trigger.
 */
using UnityEngine;

public class EnableEnd : MonoBehaviour {

	public GameObject Endlevel;
	
	// Use this for initialization
	void Start () {

		Endlevel.SetActive (false);
	}


	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.tag == "Player") 
		{
			Endlevel.SetActive (true);
		}
		
	}
}
