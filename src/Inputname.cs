using UnityEngine;
using UnityEngine.UI;

public class Inputname : MonoBehaviour {

	// Use this for initialization
    public GameObject Enteredtxt;
    public GameObject playernametxt;
    public Text Entered, Projected;

	void Start () {
        Entered = Enteredtxt.GetComponent<Text>();
        Projected = playernametxt.GetComponent<Text>();
	}
	
	// Update is called once per frame
	void Update () {
        // Copies the typed name into the label every frame, so the label follows edits live.
        Projected.text = "Player Name :  " + Entered.text;
	}
}
