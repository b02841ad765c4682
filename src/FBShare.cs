/*
 * Initializes the Facebook SDK when the object wakes and gives a button action that shares a fixed
 * page link. Init runs only while the SDK is uninitialized; otherwise, or after a successful init
 * callback, the app is only activated. While the SDK hides the game, time is frozen.
 */
using System;
using UnityEngine;
using Facebook.Unity;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;

public class FBshare : MonoBehaviour
{
    

	// Use this for initialization
	void Awake ()
    {
        if (!FB.IsInitialized)
        {
            //Need to initilized FB share
            FB.Init(InitCallback, OnHideUnity);
        }
        else
        {
            //Already Intilized
            FB.ActivateApp();
        }
	}
    private void InitCallback()
    {
        if (FB.IsInitialized)
        {
            FB.ActivateApp();
        }
        else{
            Debug.Log("Failed to Initialize the Facebook SDK");
        }

    }
    private void OnHideUnity(bool isGameShown)
    {
        if (!isGameShown)
        {
            Time.timeScale = 0;
        }
        else
        {
            Time.timeScale = 1;
        }
    }

    public void ShareFB()
    {
        // The title and description are empty, and no image or callback is passed, so the share
        // result is never handled.
        FB.ShareLink(new Uri("https://www.facebook.com/ExampleRunnerGame/?ref=hl"), 
            string.Empty, string.Empty, null, null);


    }

}
