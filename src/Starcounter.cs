using UnityEngine;

/// <summary>
/// The stage-end star display: each call shows exactly one of the four star objects and hides the
/// others, as LevelManager shows a stage's stars.
/// </summary>
public class Starcounter : MonoBehaviour {
	public GameObject nostar;
	public GameObject star1;
	public GameObject star2;
	public GameObject star3;

	public void ThreeStar(){
		Showonly (star3);
	}
	public void twoStar(){
		Showonly (star2);
	}
	public void Onestar(){
		Showonly (star1);
	}
	public void zeroStar(){
		Showonly (nostar);
	}

	void Showonly(GameObject shown){
		nostar.SetActive (nostar == shown);
		star1.SetActive (star1 == shown);
		star2.SetActive (star2 == shown);
		star3.SetActive (star3 == shown);
	}
}
