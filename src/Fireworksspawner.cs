/*
 * Once FDisplay is called, spawns the firework prefab at a random preset position every half
 * second until the object is disabled or destroyed.
 */
using UnityEngine;
using System.Collections;

public class Fireworksspawner : MonoBehaviour {

	// Use this for initialization
	void Start () {
        
	}
    public void FDisplay(){
        StartCoroutine(SFireworks(.5f));
    }
    private IEnumerator SFireworks(float Delayspawn)
    {
        while (true)
        {
            yield return new WaitForSeconds(Delayspawn);
            // Integer Random.Range excludes 6, so indices 0 to 5 are picked and FireworkPos needs
            // at least six entries.
            Instantiate(Fireworkspawn, FireworkPos[Random.Range(0, 6)].position, Quaternion.identity);
        }
    }
    public Transform[] FireworkPos;
    public GameObject Fireworkspawn;
}
