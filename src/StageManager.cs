using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Runs once per frame and, while the stage has ended, picks the stage that was just played from
/// the static access values, awards zero to three stars and saves the stars, the best scores and
/// the menu unlock state to PlayerPrefs.
/// </summary>
public class StageManager : MonoBehaviour {

	//score goal for each stage
	public int ScoreGoal1star;
	public int ScoreGoal2star;
	public int ScoreGoal3star;
	//Heart goal for each stage
	public int HeartGoal1star;
	public int HeartGoal2star;
	public int HeartGoal3star;

	/// <summary>
	/// Must hold a GameManager component, because Start reads it through GetComponent.
	/// </summary>
	public GameObject gamemanager;
	/// <summary>
	/// Must hold a Starcounter component, which is asked to show the star result each time a stage
	/// end is handled.
	/// </summary>
	public GameObject Starcount;

	private GameManager gmanager;
	private Starcounter strcount;

	//restricted stages
	public static int stagelvl1access = 0;
	public static int stagelvl2access;
	public static int stagelvl3access;
	public static int stagelvl4access;
	public static int stagelvl5access;

	//current score when changing stages
	public static int bestScore;
	public static int bestHeartScore;
	// Use this for initialization
	void Start () {
		// Both lookups return null if the component is missing, and every frame of Update would
		// then throw on the first member access.
		gmanager = gamemanager.GetComponent<GameManager> ();
		strcount = Starcount.GetComponent<Starcounter> ();

		// Only this stage's level keeps its saved choice, so its end awards no stage of another level.
		int level = (gmanager.stagereload - 5) / 5 + 1;
		//level 1 stages access
		stagelvl1access = level == 1 ? PlayerPrefs.GetInt ("lvl1Stgeaccess") : 0;
		//level 2 stages access
		stagelvl2access = level == 2 ? PlayerPrefs.GetInt ("lvl2Stgeaccess") : 0;
		//level 3 stages access
		stagelvl3access = level == 3 ? PlayerPrefs.GetInt ("lvl3Stgeaccess") : 0;
		//level 4 stages access
		stagelvl4access = PlayerPrefs.GetInt ("lvl4Stgeaccess");
		//level 5 stages access
		stagelvl5access = PlayerPrefs.GetInt ("lvl5Stgeaccess");
	
	}
	
	// Update is called once per frame
	void Update () {


		// This check and the ones below are separate ifs, not an else chain. Start leaves only
		// this stage's level access value nonzero, so one block runs.
		if (gmanager.levelended) {
			
			//level 1 stage 1 stars
			if (stagelvl1access == 1) {//changes the menu making new stages accessible
				// Writes the menu unlock key, not the "lvl1Stgeaccess" key read in Start; the
				// value 1 is the earliest unlock step, and the level 2 and level 3 blocks raise it
				// to 2 and 3. A higher saved step is kept.
				PlayerPrefs.SetInt("lvl1access",Mathf.Max(1, PlayerPrefs.GetInt("lvl1access")));
				// Tiers are tested from three stars down, so the first tier whose two goals are
				// both met wins. For example, with score goals 100, 200, 300 and heart goals 1, 2,
				// 3, a score of 250 with 3 hearts fails the three-star score goal and earns two
				// stars.
				if (gmanager.finalScore >= ScoreGoal3star && gmanager.finalHeartScore>=HeartGoal3star ) {
					strcount.ThreeStar ();
					// Saves this stage's star count unless three stars are already recorded.
					oneStarlevel3 ();

					// Stage 1 saves only the stored bests, while later stages add the LevelManager
					// totals. This write comes before the best values are raised further down, so
					// it holds the bests from before this run.
					PlayerPrefs.SetInt("HScore", bestHeartScore);//saves the user highscore
					PlayerPrefs.SetInt("SScore",bestScore );
				} else if (gmanager.finalScore >= ScoreGoal2star && gmanager.finalHeartScore>=HeartGoal2star) {
					strcount.twoStar ();
					oneStarlevel2 ();
				} else if (gmanager.finalScore >= ScoreGoal1star && gmanager.finalHeartScore>=HeartGoal1star ) {
					strcount.Onestar ();
					oneStarlevel1 ();
				} else {
					strcount.zeroStar (); 
					oneStarlevel0 ();
				}
				// Keeps the higher of the stored and the new heart score. For example, a stored 4
				// with a final 6 stores 6, while a final 3 leaves 4.
				if (gmanager.finalHeartScore>bestHeartScore) {//saves the users last played stage heartscore
					
					bestHeartScore = gmanager.finalHeartScore;

				}if (gmanager.finalScore>bestScore) {
					//saves the users last played stage score
					bestScore = gmanager.finalScore;
				}






			} else if (!gmanager.levelended) {

			}
		}
		//level 1  stage 2 stars
		if (gmanager.levelended) {
			// Level 1 stage 2 uses the same tier rules as stage 1 but writes its stars to
			// "lvlStge2Stars".
			if(stagelvl1access == 2){
						if (gmanager.finalScore >= ScoreGoal3star && gmanager.finalHeartScore>=HeartGoal3star ) {
							strcount.ThreeStar();
					twostagestar3lvl1 ();

					// Writes the LevelManager total plus the stored best as it was before this
					// run. For example, a HeartScore of 10 and a stored best of 4 write 14, and
					// the stored best is raised only after this write.
					PlayerPrefs.SetInt("HScore", LevelManager.HeartScore + bestHeartScore);//saves the user highscore
					PlayerPrefs.SetInt("SScore",LevelManager.Scorescore + bestScore );
						} else if (gmanager.finalScore >= ScoreGoal2star && gmanager.finalHeartScore>=HeartGoal2star) {
							strcount.twoStar();
					twostagestar2lvl1 ();

								} else if (gmanager.finalScore >= ScoreGoal1star && gmanager.finalHeartScore>=HeartGoal1star ) {
							strcount.Onestar();
					twondstagestar1lvl1 ();
						 
								} else {
							strcount.zeroStar(); 
					twostagestar2lvl0 ();
								}
				// Raised only after the high score write above, so a higher result from this run
				// shows up in the saved high score only on a later stage end.
				if (gmanager.finalHeartScore>bestHeartScore) {//saves the users last played stage heartscore
					
					bestHeartScore = gmanager.finalHeartScore;
					
				}if (gmanager.finalScore>bestScore) {
					//saves the users last played stage score
					bestScore = gmanager.finalScore;
				}
			} 
		} else if (!gmanager.levelended) {
			
		}
		//level 1 stage 3 stars
		if (gmanager.levelended) {
			// Level 1 stage 3 follows the same pattern and saves to "lvlStge3Stars".
			if(stagelvl1access == 3){
				if (gmanager.finalScore >= ScoreGoal3star && gmanager.finalHeartScore>=HeartGoal3star ) {
					strcount.ThreeStar();
					lvl1stage3star3 ();

					PlayerPrefs.SetInt("HScore", LevelManager.HeartScore + bestHeartScore);//saves the user highscore
					PlayerPrefs.SetInt("SScore",LevelManager.Scorescore + bestScore );
				} else if (gmanager.finalScore >= ScoreGoal2star && gmanager.finalHeartScore>=HeartGoal2star) {
					strcount.twoStar();
					lvl1stage3star2 ();
				} else if (gmanager.finalScore >= ScoreGoal1star && gmanager.finalHeartScore>=HeartGoal1star ) {
					strcount.Onestar();
					lvl1stage3star1 ();
				} else {
					strcount.zeroStar(); 
					lvl1stage3star0 ();
				}
				if (gmanager.finalHeartScore>bestHeartScore) {//saves the users last played stage heartscore
					
					bestHeartScore = gmanager.finalHeartScore;
					
				}if (gmanager.finalScore>bestScore) {
					//saves the users last played stage score
					bestScore = gmanager.finalScore;
				}
			} 
		} else if (!gmanager.levelended) {
			
		}
		//level 1 stage 4 stars
		if (gmanager.levelended && stagelvl1access == 4) {

				if (gmanager.finalScore >= ScoreGoal3star && gmanager.finalHeartScore>=HeartGoal3star ) {
					strcount.ThreeStar();
				lvl1stage4star3 ();

				PlayerPrefs.SetInt("HScore", LevelManager.HeartScore + bestHeartScore);//saves the user highscore
				PlayerPrefs.SetInt("SScore",LevelManager.Scorescore + bestScore );
				} else if (gmanager.finalScore >= ScoreGoal2star && gmanager.finalHeartScore>=HeartGoal2star) {
					strcount.twoStar();
				lvl1stage4star2 ();
				} else if (gmanager.finalScore >= ScoreGoal1star && gmanager.finalHeartScore>=HeartGoal1star ) {
					strcount.Onestar();
				lvl1stage4star1 ();
				} else {
					strcount.zeroStar(); 
				lvl1stage4star0 ();
				}
			if (gmanager.finalHeartScore>bestHeartScore) {//saves the users last played stage heartscore
				
				bestHeartScore = gmanager.finalHeartScore;
				
			}if (gmanager.finalScore>bestScore) {
				//saves the users last played stage score
				bestScore = gmanager.finalScore;
			}
			} 

		//level 1 stage 5 stars
		if (gmanager.levelended && stagelvl1access == 5) {

				if (gmanager.finalScore >= ScoreGoal3star && gmanager.finalHeartScore>=HeartGoal3star ) {
					strcount.ThreeStar();
				lvl1stage5star3 ();

				PlayerPrefs.SetInt("HScore", LevelManager.HeartScore + bestHeartScore);//saves the user highscore
				PlayerPrefs.SetInt("SScore",LevelManager.Scorescore + bestScore );
				} else if (gmanager.finalScore >= ScoreGoal2star && gmanager.finalHeartScore>=HeartGoal2star) {
					strcount.twoStar();
				lvl1stage5star2 ();
				} else if (gmanager.finalScore >= ScoreGoal1star && gmanager.finalHeartScore>=HeartGoal1star ) {
					strcount.Onestar();
				lvl1stage5star1 ();
				} else {
					strcount.zeroStar(); 
				lvl1stage5star0 ();
				}
			if (gmanager.finalHeartScore>bestHeartScore) {//saves the users last played stage heartscore
				
				bestHeartScore = gmanager.finalHeartScore;
				
			}if (gmanager.finalScore>bestScore) {
				//saves the users last played stage score
				bestScore = gmanager.finalScore;
			}
			} 

		//level 2 stage 1 stars
		if (gmanager.levelended && stagelvl2access== 1) {
			// Keeps the higher of the saved and the new unlock, so replaying an earlier level never
			// locks a later one again.
			PlayerPrefs.SetInt("lvl1access",Mathf.Max(2, PlayerPrefs.GetInt("lvl1access"))); //updates the currently accessable stages
				if (gmanager.finalScore >= ScoreGoal3star && gmanager.finalHeartScore>=HeartGoal3star ) {
					strcount.ThreeStar();
				lvl2stge1star3 ();

				PlayerPrefs.SetInt("HScore", LevelManager.HeartScore + bestHeartScore);//saves the user highscore
				PlayerPrefs.SetInt("SScore",LevelManager.Scorescore + bestScore );
				} else if (gmanager.finalScore >= ScoreGoal2star && gmanager.finalHeartScore>=HeartGoal2star) {
					strcount.twoStar();
				lvl2stge1star2 ();
				} else if (gmanager.finalScore >= ScoreGoal1star && gmanager.finalHeartScore>=HeartGoal1star ) {
					strcount.Onestar();
				lvl2stge1star1 ();
				}
				else  {
					// No stars is saved as 0 only while the stage has none, as a weaker run never
					// lowers a saved result.
					strcount.zeroStar(); //if score is not met no star shall be unlocked
				lvl2stge1star0 ();
				}
			if (gmanager.finalHeartScore>bestHeartScore) {//saves the users last played stage heartscore
				
				bestHeartScore = gmanager.finalHeartScore;
				
			}if (gmanager.finalScore>bestScore) {
				//saves the users last played stage score
				bestScore = gmanager.finalScore;
			}
			} 
		//level 2 stage 2 stars
		if (gmanager.levelended && stagelvl2access == 2) {
			if (gmanager.finalScore >= ScoreGoal3star && gmanager.finalHeartScore>=HeartGoal3star ) {
							strcount.ThreeStar();
				lvl2stge2star3 ();

				PlayerPrefs.SetInt("HScore", LevelManager.HeartScore + bestHeartScore);//saves the user highscore
				PlayerPrefs.SetInt("SScore",LevelManager.Scorescore + bestScore );
						} else if (gmanager.finalScore >= ScoreGoal2star && gmanager.finalHeartScore>=HeartGoal2star) {
							strcount.twoStar();
				lvl2stge2star2 ();
						} else if (gmanager.finalScore >= ScoreGoal1star && gmanager.finalHeartScore>=HeartGoal1star ) {
							strcount.Onestar();
				lvl2stge2star1 ();
						} else {
							strcount.zeroStar(); 
				lvl2stge2star0 ();
						}
			if (gmanager.finalHeartScore>bestHeartScore) {//saves the users last played stage heartscore
				
				bestHeartScore = gmanager.finalHeartScore;
				
			}if (gmanager.finalScore>bestScore) {
				//saves the users last played stage score
				bestScore = gmanager.finalScore;
			}
			} 
		//level 2 stage 3 stars
		if (gmanager.levelended && stagelvl2access == 3) {

				if (gmanager.finalScore >= ScoreGoal3star && gmanager.finalHeartScore>=HeartGoal3star ) {
					strcount.ThreeStar();
				lvl2stge3star3 ();

				PlayerPrefs.SetInt("HScore", LevelManager.HeartScore + bestHeartScore);//saves the user highscore
				PlayerPrefs.SetInt("SScore",LevelManager.Scorescore + bestScore );
				} else if (gmanager.finalScore >= ScoreGoal2star && gmanager.finalHeartScore>=HeartGoal2star) {
					strcount.twoStar();
				lvl2stge3star2 ();
				} else if (gmanager.finalScore >= ScoreGoal1star && gmanager.finalHeartScore>=HeartGoal1star ) {
					strcount.Onestar();
				lvl2stge3star1 ();
				} else {
					strcount.zeroStar(); 
				lvl2stge3star0 ();
				}
			if (gmanager.finalHeartScore>bestHeartScore) {//saves the users last played stage heartscore
				
				bestHeartScore = gmanager.finalHeartScore;
				
			}if (gmanager.finalScore>bestScore) {
				//saves the users last played stage score
				bestScore = gmanager.finalScore;
			}
			} 
		//level 2 stage 4 stars
		if (gmanager.levelended && stagelvl2access == 4) {

				if (gmanager.finalScore >= ScoreGoal3star && gmanager.finalHeartScore>=HeartGoal3star ) {
					strcount.ThreeStar();
				lvl2stge4star3 ();

				PlayerPrefs.SetInt("HScore", LevelManager.HeartScore + bestHeartScore);//saves the user highscore
				PlayerPrefs.SetInt("SScore",LevelManager.Scorescore + bestScore );
				} else if (gmanager.finalScore >= ScoreGoal2star && gmanager.finalHeartScore>=HeartGoal2star) {
					strcount.twoStar();
				lvl2stge4star2 ();
				} else if (gmanager.finalScore >= ScoreGoal1star && gmanager.finalHeartScore>=HeartGoal1star ) {
					strcount.Onestar();
				lvl2stge4star1 ();
				} else {
					strcount.zeroStar(); 
				lvl2stge4star0 ();
				}
			if (gmanager.finalHeartScore>bestHeartScore) {//saves the users last played stage heartscore
				
				bestHeartScore = gmanager.finalHeartScore;
				
			}if (gmanager.finalScore>bestScore) {
				//saves the users last played stage score
				bestScore = gmanager.finalScore;
			}
			} 
		//level 2 stage 5 stars
		if (gmanager.levelended && stagelvl2access == 5) {

				if (gmanager.finalScore >= ScoreGoal3star && gmanager.finalHeartScore>=HeartGoal3star ) {
					strcount.ThreeStar();
				lvl2stge5star3 ();

				PlayerPrefs.SetInt("HScore", LevelManager.HeartScore + bestHeartScore);//saves the user highscore
				PlayerPrefs.SetInt("SScore",LevelManager.Scorescore + bestScore );
				} else if (gmanager.finalScore >= ScoreGoal2star && gmanager.finalHeartScore>=HeartGoal2star) {
					strcount.twoStar();
				lvl2stge5star2 ();
				} else if (gmanager.finalScore >= ScoreGoal1star && gmanager.finalHeartScore>=HeartGoal1star ) {
					strcount.Onestar();
				lvl2stge5star1 ();
				} else {
					strcount.zeroStar(); 
				lvl2stge5star0 ();
				}
			if (gmanager.finalHeartScore>bestHeartScore) {//saves the users last played stage heartscore
				
				bestHeartScore = gmanager.finalHeartScore;
				
			}if (gmanager.finalScore>bestScore) {
				//saves the users last played stage score
				bestScore = gmanager.finalScore;
			}
			} 
		//level 3 stage 1 stars
		if (gmanager.levelended && stagelvl3access== 1) {//changes the menu making new stages accessible
			PlayerPrefs.SetInt("lvl1access",3);

				if (gmanager.finalScore >= ScoreGoal3star && gmanager.finalHeartScore>=HeartGoal3star ) {
					strcount.ThreeStar();
				lvl3stge1star3 ();

				PlayerPrefs.SetInt("HScore", LevelManager.HeartScore + bestHeartScore);//saves the user highscore
				PlayerPrefs.SetInt("SScore",LevelManager.Scorescore + bestScore );
				} else if (gmanager.finalScore >= ScoreGoal2star && gmanager.finalHeartScore>=HeartGoal2star) {
					strcount.twoStar();
				lvl3stge1star2 ();
				} else if (gmanager.finalScore >= ScoreGoal1star && gmanager.finalHeartScore>=HeartGoal1star ) {
					strcount.Onestar();
				lvl3stge1star1 ();
				} else  {
					strcount.zeroStar(); 
				lvl3stge1star0 ();
				}



			if (gmanager.finalHeartScore>bestHeartScore) {//saves the users last played stage heartscore
				
				bestHeartScore = gmanager.finalHeartScore;
				
			}if (gmanager.finalScore>bestScore) {
				//saves the users last played stage score
				bestScore = gmanager.finalScore;
			}

			} 
		//level 3 stage 2 stars
		if (gmanager.levelended && stagelvl3access == 2) {

				if (gmanager.finalScore >= ScoreGoal3star && gmanager.finalHeartScore>=HeartGoal3star ) {
					strcount.ThreeStar();
				lvl3stge2star3 ();

				PlayerPrefs.SetInt("HScore", LevelManager.HeartScore + bestHeartScore);//saves the user highscore
				PlayerPrefs.SetInt("SScore",LevelManager.Scorescore + bestScore );
				} else if (gmanager.finalScore >= ScoreGoal2star && gmanager.finalHeartScore>=HeartGoal2star) {
					strcount.twoStar();
				lvl3stge2star2 ();
				} else if (gmanager.finalScore >= ScoreGoal1star && gmanager.finalHeartScore>=HeartGoal1star ) {
					strcount.Onestar();
				lvl3stge2star1 ();
				} else {
					strcount.zeroStar(); 
				lvl3stge2star0 ();
				}
			if (gmanager.finalHeartScore>bestHeartScore) {//saves the users last played stage heartscore
				
				bestHeartScore = gmanager.finalHeartScore;
				
			}if (gmanager.finalScore>bestScore) {
				//saves the users last played stage score
				bestScore = gmanager.finalScore;
			}
			} 
		//level 3 stage 3 stars
		if (gmanager.levelended && stagelvl3access == 3) {

				if (gmanager.finalScore >= ScoreGoal3star && gmanager.finalHeartScore>=HeartGoal3star ) {
					strcount.ThreeStar();
				lvl3stge3star3 ();

				PlayerPrefs.SetInt("HScore", LevelManager.HeartScore + bestHeartScore);//saves the user highscore
				PlayerPrefs.SetInt("SScore",LevelManager.Scorescore + bestScore );
				} else if (gmanager.finalScore >= ScoreGoal2star && gmanager.finalHeartScore>=HeartGoal2star) {
					strcount.twoStar();
				lvl3stge3star2 ();
				} else if (gmanager.finalScore >= ScoreGoal1star && gmanager.finalHeartScore>=HeartGoal1star ) {
					strcount.Onestar();
				lvl3stge3star1 ();
				} else {
					strcount.zeroStar(); 
				lvl3stge3star0 ();
				}
				
			if (gmanager.finalHeartScore>bestHeartScore) {//saves the users last played stage heartscore
				
				bestHeartScore = gmanager.finalHeartScore;
				
			}if (gmanager.finalScore>bestScore) {
				//saves the users last played stage score
				bestScore = gmanager.finalScore;
			}
			} 
		//level 3 stage 4 stars
		if (gmanager.levelended && stagelvl3access == 4) {

				if (gmanager.finalScore >= ScoreGoal3star && gmanager.finalHeartScore>=HeartGoal3star ) {
					strcount.ThreeStar();
				lvl3stge4star3 ();

				PlayerPrefs.SetInt("HScore", LevelManager.HeartScore + bestHeartScore);//saves the user highscore
				PlayerPrefs.SetInt("SScore",LevelManager.Scorescore + bestScore );
				} else if (gmanager.finalScore >= ScoreGoal2star && gmanager.finalHeartScore>=HeartGoal2star) {
					strcount.twoStar();
				lvl3stge4star2 ();
				} else if (gmanager.finalScore >= ScoreGoal1star && gmanager.finalHeartScore>=HeartGoal1star ) {
					strcount.Onestar();
				lvl3stge4star1 ();
				} else {
					strcount.zeroStar(); 
				lvl3stge4star0 ();
				}
				
			if (gmanager.finalHeartScore>bestHeartScore) {//saves the users last played stage heartscore
				
				bestHeartScore = gmanager.finalHeartScore;
				
			}if (gmanager.finalScore>bestScore) {
				//saves the users last played stage score
				bestScore = gmanager.finalScore;
			}
			} 
		//level 3 stage 5 stars
		if (gmanager.levelended && stagelvl3access == 5) {

				if (gmanager.finalScore >= ScoreGoal3star && gmanager.finalHeartScore>=HeartGoal3star ) {
					strcount.ThreeStar();
				lvl3stge5star3 ();

				PlayerPrefs.SetInt("HScore", LevelManager.HeartScore + bestHeartScore);//saves the user highscore
				PlayerPrefs.SetInt("SScore",LevelManager.Scorescore + bestScore );
				} else if (gmanager.finalScore >= ScoreGoal2star && gmanager.finalHeartScore>=HeartGoal2star) {
					strcount.twoStar();
				lvl3stge5star2 ();
				} else if (gmanager.finalScore >= ScoreGoal1star && gmanager.finalHeartScore>=HeartGoal1star ) {
					strcount.Onestar();
				lvl3stge5star1 ();
				} else {
					strcount.zeroStar(); 
				lvl3stge5star0 ();
				}
			if (gmanager.finalHeartScore>bestHeartScore) {//saves the users last played stage heartscore
				
				bestHeartScore = gmanager.finalHeartScore;
				
			}if (gmanager.finalScore>bestScore) {
				//saves the users last played stage score
				bestScore = gmanager.finalScore;
			}
			} 


	
	
	}    
	//all following methods deal with saving the stars from each stage aquired 

	public void oneStarlevel1(){
		// Reads the saved count, so a better result from an earlier run, even one in this scene
		// before a restart, is never lowered.
		if (PlayerPrefs.GetInt("Stge1Stars") > 1) {
			
		} else {
			// Each stage has its own key. A star count saved under a name other than the one the
			// menu reads would not show there.
			PlayerPrefs.SetInt("Stge1Stars", 1);
			}

		
	}
	public void oneStarlevel2(){
		if (PlayerPrefs.GetInt("Stge1Stars") == 3) {
			
		} else {
			PlayerPrefs.SetInt("Stge1Stars", 2);
		}

		
	}
	public void oneStarlevel3(){
		if (PlayerPrefs.GetInt("Stge1Stars") == 3) {
			
		} else {
			PlayerPrefs.SetInt("Stge1Stars", 3);
		}

		
	}
	public void oneStarlevel0(){
		if (PlayerPrefs.GetInt("Stge1Stars") > 0) {
			
		} else {
			PlayerPrefs.SetInt("Stge1Stars", 0);
		}

		
	}
	//level 1 stage 2 stars
	public void twondstagestar1lvl1(){
		if (PlayerPrefs.GetInt("lvlStge2Stars") > 1) {
			
		} else {
			PlayerPrefs.SetInt("lvlStge2Stars",1);
		}

		
	}
	public void twostagestar2lvl1(){
		if (PlayerPrefs.GetInt("lvlStge2Stars") == 3) {
			
		} else {
			PlayerPrefs.SetInt("lvlStge2Stars",2);
		}

	}
	public void twostagestar3lvl1(){
		if (PlayerPrefs.GetInt("lvlStge2Stars") == 3) {
			
		} else {
			PlayerPrefs.SetInt("lvlStge2Stars",3);
		}
	}
	/// <summary>
	/// Saves zero stars for level 1 stage 2, even though the name ends in "lvl0".
	/// </summary>
	public void twostagestar2lvl0(){
		if (PlayerPrefs.GetInt("lvlStge2Stars") > 0) {
			
		} else {
			PlayerPrefs.SetInt("lvlStge2Stars",0);
		}

	}  
	//level 1 stage 3 stars
	public void lvl1stage3star1(){
		if (PlayerPrefs.GetInt("lvlStge3Stars") > 1) {
			
		} else {
			PlayerPrefs.SetInt("lvlStge3Stars",1);
		}

	}  
	public void lvl1stage3star2(){
		if (PlayerPrefs.GetInt("lvlStge3Stars") == 3) {
			
		} else{
			PlayerPrefs.SetInt("lvlStge3Stars",2);
		}

	}  
	public void lvl1stage3star3(){
		if (PlayerPrefs.GetInt("lvlStge3Stars") == 3) {
			
		} else{
			PlayerPrefs.SetInt("lvlStge3Stars",3);
		}

	} 
	public void lvl1stage3star0(){
		if (PlayerPrefs.GetInt("lvlStge3Stars") > 0) {
			
		} else {
			PlayerPrefs.SetInt("lvlStge3Stars",0);
		}

	}     
	//level 1 stage 4 stars
	public void lvl1stage4star1(){
		if (PlayerPrefs.GetInt ("lvlStge4Stars") > 1) {
			
		} else {
			PlayerPrefs.SetInt ("lvlStge4Stars", 1);
		}

		
	} 
	public void lvl1stage4star2(){
		if (PlayerPrefs.GetInt ("lvlStge4Stars") == 3) {
			
		} else {
			PlayerPrefs.SetInt ("lvlStge4Stars", 2);
		}

		
	}     
	public void lvl1stage4star3(){
		if (PlayerPrefs.GetInt ("lvlStge4Stars") == 3) {
			
		} else {
			PlayerPrefs.SetInt ("lvlStge4Stars", 3);
		}

		
	}             
	public void lvl1stage4star0(){
		if (PlayerPrefs.GetInt ("lvlStge4Stars") > 0) {
			
		} else {
			PlayerPrefs.SetInt ("lvlStge4Stars", 0);
		}

		
		}
	//level 1 stage 5 stars
	public void lvl1stage5star1(){
		if (PlayerPrefs.GetInt ("lvlStge5Stars") > 1) {
			
		} else {
			PlayerPrefs.SetInt ("lvlStge5Stars", 1);
		}

		
	} 
	public void lvl1stage5star2(){
		if (PlayerPrefs.GetInt ("lvlStge5Stars") == 3) {
			
		} else {
			PlayerPrefs.SetInt ("lvlStge5Stars", 2);
		}

		
	}     
	public void lvl1stage5star3(){
		if (PlayerPrefs.GetInt ("lvlStge5Stars") == 3) {
			
		} else {
			PlayerPrefs.SetInt ("lvlStge5Stars", 3);
		}

		
	}             
	public void lvl1stage5star0(){
		if (PlayerPrefs.GetInt ("lvlStge5Stars") > 0) {
			
		} else {
			PlayerPrefs.SetInt ("lvlStge5Stars", 0);
		}

		
	}
	//level 2 stage 1 stars
	public void lvl2stge1star1(){
		if (PlayerPrefs.GetInt ("lv2Stge1Stars") > 1) {
			
		} else {
			PlayerPrefs.SetInt ("lv2Stge1Stars", 1);
		}

		
	} 
	public void lvl2stge1star2(){
		if (PlayerPrefs.GetInt ("lv2Stge1Stars") == 3) {
			
		} else {
			PlayerPrefs.SetInt ("lv2Stge1Stars", 2);
		}

		
	}     
	public void lvl2stge1star3(){
		if (PlayerPrefs.GetInt ("lv2Stge1Stars") == 3) {
			
		} else {
			PlayerPrefs.SetInt ("lv2Stge1Stars", 3);
		}
	}             
	
	public void lvl2stge1star0(){
		if (PlayerPrefs.GetInt ("lv2Stge1Stars") > 0) {
			
		} else {
			PlayerPrefs.SetInt ("lv2Stge1Stars", 0);
		}

		
	}
	//level 2 stage 2 stars   
	public void lvl2stge2star1(){
		if (PlayerPrefs.GetInt ("lv2Stge2Stars") > 1) {
			
		} else {
			PlayerPrefs.SetInt ("lv2Stge2Stars", 1);
		}

		
	} 
	public void lvl2stge2star2(){
		if (PlayerPrefs.GetInt ("lv2Stge2Stars") == 3) {
			
		} else {
			PlayerPrefs.SetInt ("lv2Stge2Stars", 2);
		}

		
	}     
	public void lvl2stge2star3(){
		if (PlayerPrefs.GetInt ("lv2Stge2Stars") == 3) {
			
		} else {
			PlayerPrefs.SetInt ("lv2Stge2Stars", 3);
		}
	}             
	
	public void lvl2stge2star0(){
		if (PlayerPrefs.GetInt ("lv2Stge2Stars") > 0) {
			
		} else {
			PlayerPrefs.SetInt ("lv2Stge2Stars", 0);
		}

		
	} 
	//level 2 stage 3 stars
	public void lvl2stge3star1(){
		if (PlayerPrefs.GetInt ("lv2Stge3Stars") > 1) {
			
		} else {
			PlayerPrefs.SetInt ("lv2Stge3Stars", 1);
		}

		
	} 
	public void lvl2stge3star2(){
		if (PlayerPrefs.GetInt ("lv2Stge3Stars") == 3) {
			
		} else {
			PlayerPrefs.SetInt ("lv2Stge3Stars", 2);
		}

		
	}     
	public void lvl2stge3star3(){
		if (PlayerPrefs.GetInt ("lv2Stge3Stars") == 3) {
			
		} else {
			PlayerPrefs.SetInt ("lv2Stge3Stars", 3);
		}
	}             
	
	public void lvl2stge3star0(){
		if (PlayerPrefs.GetInt ("lv2Stge3Stars") > 0) {
			
		} else {
			PlayerPrefs.SetInt ("lv2Stge3Stars", 0);
		}

		
	} 
	//level 2 stage 4 stars
	public void lvl2stge4star1(){
		if (PlayerPrefs.GetInt ("lv2Stge4Stars") > 1) {
			
		} else {
			PlayerPrefs.SetInt ("lv2Stge4Stars", 1);
		}

		
	} 
	public void lvl2stge4star2(){
		if (PlayerPrefs.GetInt ("lv2Stge4Stars") == 3) {
			
		} else {
			PlayerPrefs.SetInt ("lv2Stge4Stars", 2);
		}

		
	}     
	public void lvl2stge4star3(){
		if (PlayerPrefs.GetInt ("lv2Stge4Stars") == 3) {
			
		} else {
			PlayerPrefs.SetInt ("lv2Stge4Stars", 3);
		}
	}             
	
	public void lvl2stge4star0(){
		if (PlayerPrefs.GetInt ("lv2Stge4Stars") > 0) {
			
		} else {
			PlayerPrefs.SetInt ("lv2Stge4Stars", 0);
		}
		
	} 
	//level 2 stage 5 stars
	public void lvl2stge5star1(){
		if (PlayerPrefs.GetInt ("lv2Stge5Stars") > 1) {
			
		} else {
			PlayerPrefs.SetInt ("lv2Stge5Stars", 1);
		}

		
	} 
	public void lvl2stge5star2(){
		if (PlayerPrefs.GetInt ("lv2Stge5Stars") == 3) {
			
		} else {
			PlayerPrefs.SetInt ("lv2Stge5Stars", 2);
		}

		
	}     
	public void lvl2stge5star3(){
		if (PlayerPrefs.GetInt ("lv2Stge5Stars") == 3) {
			
		} else {
			PlayerPrefs.SetInt ("lv2Stge5Stars", 3);
		}
	}             
	
	public void lvl2stge5star0(){
		if (PlayerPrefs.GetInt ("lv2Stge5Stars") > 0) {
			
		} else {
			PlayerPrefs.SetInt ("lv2Stge5Stars", 0);
		}

		
	}

	//level 3 stage 1 stars
	public void lvl3stge1star1(){
		if (PlayerPrefs.GetInt ("lv3Stge1Stars") > 1) {
			
		} else {
			PlayerPrefs.SetInt ("lv3Stge1Stars", 1);
		}

		
	} 
	public void lvl3stge1star2(){
		if (PlayerPrefs.GetInt ("lv3Stge1Stars") == 3) {
			
		} else {
			PlayerPrefs.SetInt ("lv3Stge1Stars", 2);
		}

		
	}     
	public void lvl3stge1star3(){
		if (PlayerPrefs.GetInt ("lv3Stge1Stars") == 3) {
			
		} else {
			PlayerPrefs.SetInt ("lv3Stge1Stars", 3);
		}
	}             
	
	public void lvl3stge1star0(){
		if (PlayerPrefs.GetInt ("lv3Stge1Stars") > 0) {
			
		} else {
			PlayerPrefs.SetInt ("lv3Stge1Stars", 0);
		}

		
	}
	//level 3 stage 2 stars
	public void lvl3stge2star1(){
		if (PlayerPrefs.GetInt ("lv3Stge2Stars") > 1) {
			
		} else {
			PlayerPrefs.SetInt ("lv3Stge2Stars", 1);
		}

		
	} 
	public void lvl3stge2star2(){
		if (PlayerPrefs.GetInt ("lv3Stge2Stars") == 3) {
			
		} else {
			PlayerPrefs.SetInt ("lv3Stge2Stars", 2);
		}

		
	}     
	public void lvl3stge2star3(){
		if (PlayerPrefs.GetInt ("lv3Stge2Stars") == 3) {
			
		} else {
			PlayerPrefs.SetInt ("lv3Stge2Stars", 3);
		}
	}             
	
	public void lvl3stge2star0(){
		if (PlayerPrefs.GetInt ("lv3Stge2Stars") > 0) {
			
		} else {
			PlayerPrefs.SetInt ("lv3Stge2Stars", 0);
		}

		
	} 
	//level 3 stage 3 stars     
	public void lvl3stge3star1(){
		if (PlayerPrefs.GetInt ("lv3Stge3Stars") > 1) {
			
		} else {
			PlayerPrefs.SetInt ("lv3Stge3Stars", 1);
		}

		
	}     
	public void lvl3stge3star2(){
		if (PlayerPrefs.GetInt ("lv3Stge3Stars") == 3) {
			
		} else {
			PlayerPrefs.SetInt ("lv3Stge3Stars", 2);
		}
	}             
	public void lvl3stge3star3(){
		if (PlayerPrefs.GetInt ("lv3Stge3Stars") == 3) {
			
		} else {
			PlayerPrefs.SetInt ("lv3Stge3Stars", 3);
		}
		
	}             
	public void lvl3stge3star0(){
		if (PlayerPrefs.GetInt ("lv3Stge3Stars") > 0) {
			
		} else {
			PlayerPrefs.SetInt ("lv3Stge3Stars", 0);
		}

		
	} 
	//level 3 stage 4 stars
	public void lvl3stge4star1(){
		if (PlayerPrefs.GetInt ("lv3Stge4Stars") > 1) {
			
		} else {
			PlayerPrefs.SetInt ("lv3Stge4Stars", 1);
		}

		
	} 
	public void lvl3stge4star2(){
		if (PlayerPrefs.GetInt ("lv3Stge4Stars") == 3) {
			
		} else {
			PlayerPrefs.SetInt ("lv3Stge4Stars", 2);
		}

		
	}     
	public void lvl3stge4star3(){
		if (PlayerPrefs.GetInt ("lv3Stge4Stars") == 3) {
			
		} else {
			PlayerPrefs.SetInt ("lv3Stge4Stars", 3);
		}
	}             
	
	public void lvl3stge4star0(){
		if (PlayerPrefs.GetInt ("lv3Stge4Stars") > 0) {
			
		} else {
			PlayerPrefs.SetInt ("lv3Stge4Stars", 0);
		}
		
	}
	//level 3 stage 5 stars
	public void lvl3stge5star1(){
		if (PlayerPrefs.GetInt ("lv3Stge5Stars") > 1) {
			
		} else {
			PlayerPrefs.SetInt ("lv3Stge5Stars", 1);
		}

		
	} 
	public void lvl3stge5star2(){
		if (PlayerPrefs.GetInt ("lv3Stge5Stars") == 3) {
			
		} else {
			PlayerPrefs.SetInt ("lv3Stge5Stars", 2);
		}

		
	}     
	public void lvl3stge5star3(){
		if (PlayerPrefs.GetInt ("lv3Stge5Stars") == 3) {
			
		} else {
			PlayerPrefs.SetInt ("lv3Stge5Stars", 3);
		}
	}             
	
	public void lvl3stge5star0(){
		if (PlayerPrefs.GetInt ("lv3Stge5Stars") > 0) {
			
		} else {
			PlayerPrefs.SetInt ("lv3Stge5Stars", 0);
		}

		
	}

	}
