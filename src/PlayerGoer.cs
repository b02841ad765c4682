/*
 * Sets Animator parameters for a character: Runit sets Speed to 1, Sliders and unSlider switch
 * Sliding, and a sliding flag set from outside turns Sliding on in the next Update.
 */
using UnityEngine;

public class PlayerGoer : MonoBehaviour {
	Animator anim;
	public bool Running;
	 public bool sliding;
	

	void Start ()
    {
        anim = GetComponent<Animator>();
       
	}

	
	
	void Update ()
    {

        if (sliding)
        {
            anim.SetBool("Sliding", true);
            sliding = false;
        }
          
        

            

        
	}


    public void Runit ()
    {
        anim.SetFloat("Speed",1);
        Running = true;
    }

    public void Sliders ()
    {
        anim.SetBool("Sliding",true);
        
    }

    public void unSlider()
    {

        anim.SetBool("Sliding", false);
    }
}
