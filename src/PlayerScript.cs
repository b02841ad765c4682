/*
 * Handles a 2D character's jump. Update passes the vertical velocity to the Animator and jumps on
 * the Jump button while Grounded is true. It also turns the Isgrounded and Isrunning flags, set
 * from outside, into Grounded and Run animator updates.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerScript : MonoBehaviour {

    private Animator anim;
    private bool jump;
    private float jumpForce = 400f;

    public bool Isgrounded;
    public bool Isrunning;


    void Start () {
        anim = GetComponent<Animator>();
	}
	

	void Update ()
    {

        anim.SetFloat("vSpeed", GetComponent<Rigidbody2D>().velocity.y);

        // Grounded goes false right after the jump, so no second jump can start until Isgrounded
        // sets it back.
        if (Input.GetButtonDown("Jump") && anim.GetBool("Grounded") == true)
        {
            Jump();
            anim.SetBool("Grounded", false);

        }

        

        if(Isgrounded)
        {
            anim.SetBool("Grounded", true);
            Isgrounded = false;
        }

        if(Isrunning)
        {
            Run();
            Isrunning = false;
        }


        
	
	}


    void Jump()
    {
        GetComponent<Rigidbody2D>().AddForce(Vector2.up * jumpForce); 
        jump = true;
        Isgrounded = false;
        anim.SetTrigger("Jump");
    }

    void Run()
    {
        anim.SetTrigger("Run");
    }
         
}
