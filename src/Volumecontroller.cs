using UnityEngine;

/// <summary>
/// Holds the game's volume, which Slidervolume sets from its slider, and applies it to all sound
/// every frame.
/// </summary>
public class Volumecontroller : MonoBehaviour {
	public float volume = 1;

	// Update is called once per frame
	void Update () {
		AudioListener.volume = volume;
	}
}
