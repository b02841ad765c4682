/*
 * Each frame places this object at the hero's position plus offset, keeping its own z. In X mode
 * only x follows the hero, and y stays fixed at offset.y.
 */
using UnityEngine;

public class Camerafollow : MonoBehaviour {

	public enum FollowAxes
	{
		X,
		XY
	}

	public FollowAxes followAxes;
	public Vector2 offset;
	public GameObject hero;
	private Transform thisTransform;
	private Transform playerTransform;


	// Use this for initialization
	void Start () {
		thisTransform = transform;
		playerTransform = hero.transform;
	}
	
	// Update is called once per frame
	void Update () {
		// Unity's == reports a destroyed Transform as null, so following stops once the hero is
		// gone.
		if (playerTransform == null) 
		{
			return;
		}
		
		if (followAxes == FollowAxes.X) 
		{
			thisTransform.position = new Vector3(playerTransform.position.x + offset.x,offset.y,thisTransform.position.z);
		}
		else
		{
			thisTransform.position = new Vector3(playerTransform.position.x + offset.x,playerTransform.position.y + offset.y, thisTransform.position.z);
		}

	}
}
