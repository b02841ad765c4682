using UnityEngine;

public class BikerSCript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	void OnTriggerEnter2D(Collider2D other)
	{
		// The biker removes itself on reaching a trigger tagged Bikeender.
		if (other.tag == "Bikeender") 
		{

			Destroy(gameObject);
		}
	}
}
