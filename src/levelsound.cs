using UnityEngine;

/// <summary>
/// The stage's music: audio1 is the level track, started with the stage, and audio2 the track
/// that DeathSpawner plays in its place when the hero dies.
/// </summary>
public class levelsound : MonoBehaviour {
	public AudioSource audio1;
	public AudioSource audio2;

	// Use this for initialization
	void Start () {
		audio1.Play ();
	}
}
