using UnityEngine;

public class Drift : MonoBehaviour {
	public int driftSpeed;
	public int smoothing;
	public bool driftRight = true;


	// Use this for initialization
	void Start () {
		if (driftRight == false) {
			// The sign is flipped once at start, so changing driftRight later has no effect.
			driftSpeed = driftSpeed * -1;
		}
	}
	
	// Update is called once per frame
	void Update () {
		var tempPos = new Vector3 (transform.position.x + driftSpeed, transform.position.y, transform.position.z);
		// This moves x by driftSpeed * smoothing * deltaTime. For example, speed 2 and smoothing 1
		// give 2 units per second.
		transform.position = Vector3.Lerp (transform.position, tempPos, smoothing * Time.deltaTime);

	}
}
