/*
 * Shows theScore in the Text on this object each frame, advancing the score only while
 * startcounting is true.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Score grows by 10 per second times multiplier while counting, plus enemyscore.
/// </summary>
public class Scorer : MonoBehaviour {
    public Text dscore;


    
    public int theScore;
    public int enemyscore;
    int multiplier = 1;
    public float scoreCounter = 0;

    public bool startcounting;



    void Start () {

      

    }
	
	
	void Update ()
    {

        dscore = GetComponent<Text>();
        dscore.text = "" + theScore;

        if(startcounting == true)
        {
            scoreCounter += 10 * Time.deltaTime * multiplier;
            // After 2.5 s at multiplier 1 the counter is 25, so with enemyscore 40 the score is
            // 65; the text shows it the next frame.
            theScore = Mathf.RoundToInt(scoreCounter) + enemyscore;

        }

        else
        {
            startcounting = false;
        }
	}
}
