using UnityEngine;
using UnityEngine.UI;

public class HeatCounter : MonoBehaviour {

    // Use this for initialization
    public int currentheart;
    public Text score;
	void Start () {
       
	}
	
	// Update is called once per frame
	void Update () 
    {
       // The Text is fetched from this object every frame, replacing any Inspector assignment of
       // score.
       score = GetComponent<Text>();
       score.text = string.Empty + currentheart;
	}
}
