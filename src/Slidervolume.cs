/*
 * Copies this object's Slider value into the volume of the Volumecontroller on the object tagged
 * Volumee, every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class Slidervolume : MonoBehaviour {

   Volumecontroller vc;
   Slider Myslider;
   public  float volumer =1;
   

	void Start () {
        vc = GameObject.FindGameObjectWithTag("Volumee").GetComponent<Volumecontroller>();
        Myslider = GetComponent<Slider>();
        
	}
	
	// Update is called once per frame
	void Update ()
    {
        vc.volume = Myslider.value;
         
       
	
	}
}
