/*
 * Shows the instruction canvas with time frozen when any collider enters this trigger, and
 * exitinstructions hides it and resumes time.
 */
using UnityEngine;

public class Instructions : MonoBehaviour {

	// Use this for initialization
    public GameObject instructioncanvas;
	void Start () {
        instructioncanvas.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    public void StartInstructions()
    {
        instructioncanvas.SetActive(true);
        Time.timeScale = 0;
    }
    public void exitinstructions()
    {
        instructioncanvas.SetActive(false);
        Time.timeScale = 1;
    }
    void OnTriggerEnter2D(Collider2D other)
    {
            StartInstructions();
            // Destroyed one second later so that the instructions appear only once.
            Destroy(this.gameObject, 1);
        

    }
}
