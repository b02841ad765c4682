using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;

public class ForAds : MonoBehaviour {

	// Use this for initialization
	void Start () {
        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID",false);
        StartCoroutine(ShowAd());
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    IEnumerator ShowAd()
    {
        // Polls once per frame until an ad is ready, then shows a single ad.
        while (!Advertisement.IsReady())
        {
            yield return null;
        }
            Advertisement.Show();
        
    }
}
