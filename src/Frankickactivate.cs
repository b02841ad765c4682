using UnityEngine;

public class Frankickactivate : MonoBehaviour {

    public GameObject Frankie;
    private Animator anim;
	// Use this for initialization
	void Start () {
        anim = Frankie.gameObject.GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnTriggerEnter2D(Collider2D other){

        // Only the player's collider starts the kick animation; other colliders are ignored.
        if(other.tag == "Player"){
            anim.SetTrigger("KickWheel");
        }
    }
}
