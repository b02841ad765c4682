/*
 * Sets horizontal velocity to localScale.x times moveSpeed, keeping vertical velocity, and mirrors
 * the scale on touching an "EnemyFlipper" trigger.
 */
using UnityEngine;

public class Enemymovement : MonoBehaviour {
	public float moveSpeed = -1f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2 (transform.localScale.x * moveSpeed, gameObject.GetComponent<Rigidbody2D>().velocity.y);
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.tag == "EnemyFlipper") 
		{
			flip1 ();
		}
	}
	void flip1()
	{
		// Negating x mirrors the sprite and also reverses the velocity Update sets.
		var theScale = transform.localScale;
		theScale.x *= -1;
		transform.localScale = theScale;
	}
}
