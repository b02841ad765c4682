using UnityEngine;

public class Deathspin : MonoBehaviour {
	public float resistance = 40f;
	
	// Update is called once per frame
	void Update () {

		// Adds an upward force of resistance on every frame this component runs.
		gameObject.GetComponent<Rigidbody2D>().AddForce(Vector2.up * resistance);
	}
}
