using UnityEngine;
using System.Collections;

public class LakbayIntro : MonoBehaviour {


	// Use this for initialization
    public float delays = 4f;
	public int level = 1;
	void Start () {
        loadnextlevel();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void loadnextlevel()
    {
        StartCoroutine(delayload(delays));
    }

    /// <summary>
    /// WaitForSeconds uses scaled time, so the scene waits delays seconds (4 by default) of game
    /// time before loading build index level.
    /// </summary>
    IEnumerator delayload(float delay)
    {
        yield return new WaitForSeconds(delay);
        Application.LoadLevel(level);
    }
}
