/*
 * Starts the hero running and turns on score counting when a Goer-tagged object enters this
 * trigger, then destroys itself after one second; its PlayerGoer and Scorer are resolved in Start.
 */
using UnityEngine;

public class Initiallizer : MonoBehaviour {

	// Use this for initialization
    private Scorer score;
    public GameObject hero;
    private PlayerGoer playgo;
    private bool readygo;
	void Start () {
        playgo = hero.GetComponent<PlayerGoer>();
        score = GameObject.FindGameObjectWithTag("ScoreScore").GetComponent<Scorer>();
	}
	
    void OnTriggerEnter2D(Collider2D other){

        if(other.tag == "Goer"){
            playgo.Runit();
            Destroy(this.gameObject, 1);
            Debug.Log("turnon");
            score.startcounting=true;
        }
    }
}
