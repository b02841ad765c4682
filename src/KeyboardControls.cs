/*
 * Maps keys to the AutoParallaxScrolling on the same object: V and H toggle vertical and
 * horizontal parallax, and 1, 2 and 3 set scaleX.
 */
using UnityEngine;

public class KeyboardControls : MonoBehaviour {


    private AutoParallaxScrolling scroll;

	// Use this for initialization
	void Start () {
        scroll = GetComponent<AutoParallaxScrolling>();
	}
	
	void Update () {
        // The else-if chain handles one key per frame, so pressing V and H together toggles only
        // vertical parallax.
        if(Input.GetKeyDown(KeyCode.V))
        {
            scroll.verticalParallaxing = !scroll.verticalParallaxing;
        }
        else if(Input.GetKeyDown(KeyCode.H))
        {
            scroll.horizontalParallaxing = !scroll.horizontalParallaxing;
        }
        else if(Input.GetKeyDown(KeyCode.Alpha1))
        {
            scroll.scaleX = 0.5f;
        }
        else if(Input.GetKeyDown(KeyCode.Alpha2))
        {
            scroll.scaleX = 1f;
        }
        else if (Input.GetKeyDown(KeyCode.Alpha3))
        {
            scroll.scaleX = 1.5f;
        }
	}
}
