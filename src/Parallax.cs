using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Moves child sprites opposite to camera motion scaled by their z depth, and keeps a chain of
/// cloned "buddies" left and right of each root so the background repeats endlessly.
/// </summary>
public class Parallax : MonoBehaviour {

	//transform of the camera
	Transform					camTransform;
	//the list containing all the backgrounds that can be parallaxed with their values calculated. 
	List <ParallaxScrollContainer> 	listContainer;
	// lists for operations over our parallax containers, useful for depth based background layering
	List <ParallaxScrollContainer> 	removes, adds;

	//camera transform from previous frame
	Vector3						previousCamPosition;

	//these are variables used to change the script's behaviors, 

	//	remove the scaleX/scaleY and just use 1 for a "normal" zoom
	public float smoothing		= 1f;
	public float scaleX			= 1f;
	public float scaleY 		= 1f;

	//allow toggling of parallaxing
	public bool horizontalParallaxing = true;
	public bool verticalParallaxing = false;

	//camera reference
	Camera cam;
	//reverse Scale toggle
	public bool reverseScale;

	//error safe-check
	bool errors = false;

	//the amount of 'buddies' that should be created from the children template, increase this if you
	//experience gap's on larger screen resolutions -used for depth based background layering
	public int numberOfBuddies = 1;

	//distance in world units used when checking whether to shift the backgrounds
	private int offsetX = 5;

	/***************************************************************************************/
	// initial set-up of lists and transform
	void Awake()
	{

		// Requires a camera tagged MainCamera; Camera.main is null otherwise and the next line
		// throws.
		cam = Camera.main;
		camTransform = cam.transform;

		//create these lists
		listContainer = new List<ParallaxScrollContainer>();
		removes = new List<ParallaxScrollContainer>();
		adds = new List<ParallaxScrollContainer>();

	}

	//set previous Camera to avoid recalculations, setup background layers
	void Start()
	{

		previousCamPosition = camTransform.position;

		setUpBackgrounds ();

		// With zero buddies no clones are made and only plain parallax runs.
		if(numberOfBuddies>0)
		{
			//for each background we need to instantiate children buddy backgrounds
			foreach (ParallaxScrollContainer item in listContainer)
			{
				//setting the backgrounds up for left placement 
				shiftRoot(0, item);

			}


		}

	}

	//updates our dynamic lists
	void updateListContainer()
	{
		
		// Removal and addition are deferred to this method because listContainer is being iterated
		// when buddies are created or marked, and changing it there would throw.
		if(removes.Count>0)
		{
			for(int i=0;i<removes.Count;i++)
			{
				if(removes[i]!=null)
				{
					listContainer.Remove(removes[i]);

					// Links to neighbours are cut after destroying so the surviving chain no
					// longer reaches the removed entry.
					if(removes[i] != null)
						Destroy (removes[i].background.gameObject);
					
					if(removes[i].rightBuddy != null)
					{
						removes[i].rightBuddy.leftBuddy = null;
					}
					if(removes[i].leftBuddy != null)
					{
						removes[i].leftBuddy.rightBuddy = null;
					}
					removes[i] = null;

				}
			}



		}

		//add the newly created buddies
		foreach(ParallaxScrollContainer item in adds)
		{
			listContainer.Add(item);
		}

		adds.Clear ();

		removes.Clear ();

	}


	//shifts the backgrounds when needed and applies the parallax movement
	void Update ()
	{
		//ensure our lists are up-to-date
		updateListContainer ();

		// Only depth-0 entries act as roots; when the camera nears the outer edge of the outermost
		// buddy, minus offsetX, the root moves one step that way.
		if(numberOfBuddies>0)
		{
			// Half the visible width in world units: orthographicSize is half the height, times
			// aspect. For size 5 at 1920x1080 this is about 8.9.
			float realorthSize = cam.orthographicSize * Screen.width/Screen.height;


			//for each parent background, check the status of its children buddies
			foreach (ParallaxScrollContainer parent in listContainer)
			{
				//only want to check the furthest back parents for logic execution
				if(parent.depth==0)
				{
					//are we walking to the right?
					if(camTransform.position.x >= (getRightMostChild(parent).background.position.x + (parent.spriteWidth/2) - (realorthSize))- (offsetX) )
					{
						//shift right if true
						shiftRoot(1 , parent);

					}//or are we walking to the left?
					else if(camTransform.position.x < (getLeftMostChild(parent).background.position.x - (parent.spriteWidth/2) + (realorthSize))+ (offsetX) )
					{
						//shift left if true
						shiftRoot(-1 , parent);

					}


				}


			}
			// Second update applies buddies created or marked by shiftRoot this frame, before
			// parallax moves them.
			updateListContainer ();
		}

		//no work after an error
		if(!errors)
		{

			//for each of our backgrounds for calculate parallax value
			foreach (ParallaxScrollContainer item in listContainer)
			{
		
				// A broken buddy chain throws here; the catch turns off buddies and parallax for
				// good via errors.
				try
				{
					// Camera delta times parallaxScale; a layer at z = -2 moves twice the delta
					// opposite to the camera, z = 0 stays still.
					float parallax = (previousCamPosition.x - camTransform.position.x) * item.parallaxScale * scaleX;
					float parallaxy = (previousCamPosition.y - camTransform.position.y) * item.parallaxScale * scaleY;

					float backgroundTargetPosX = item.background.position.x;
					float backgroundTargetPosY = item.background.position.y;

					//apply only the enabled axes
					if (horizontalParallaxing)
						backgroundTargetPosX = item.background.position.x + parallax;
					if (verticalParallaxing)
						backgroundTargetPosY = item.background.position.y + parallaxy;

					// z is kept so the depth that sets parallaxScale never changes.
					Vector3 backgroundTargetPos = new Vector3(backgroundTargetPosX,backgroundTargetPosY,item.background.position.z);

					//move our background towards the target position smoothly
					item.background.position = Vector3.Lerp(item.background.position, backgroundTargetPos, smoothing);
				}
				catch
				{
		
					// if the background has been parallaxed too far for continous background functioning,
					//or a reference has been lost holding the backgrounds in the incorrect position
					
					//console output
					print("Problem parallaxing background. Consider increasing the number of buddies!");
		 
					//no work to do
					numberOfBuddies=0;
					errors = true;
					continue;
				}
		
			}//close parallaxing foreach
		}//close error check


		//set for next update
		previousCamPosition = camTransform.position;

	}//close Update


	/***************************************************************************************/
	//method for grabing the background sprites, and configuring the transforms in the required data container
	private void setUpBackgrounds ()
	{

		//gather each image within the container for parallax operations
		foreach (Transform child in transform) {

			// Only children with a SpriteRenderer take part; others are left alone.
			if(child.gameObject.GetComponent<SpriteRenderer>() != null)
			{
				//containers aligning our spites
				ParallaxScrollContainer item = new ParallaxScrollContainer();

				//assigning the parent background transform
				item.background = child;

				//set up the parallax scale using the background transform z-depth
				item.parallaxScale = child.position.z * -1;

				//assign the sprite renderer
				item.sRenderer = child.gameObject.GetComponent<SpriteRenderer>();

				//assign the sprite size so that our buddies can be aligned, 
				item.spriteWidth = child.gameObject.GetComponent<SpriteRenderer>().sprite.bounds.size.x * Mathf.Abs(child.localScale.x);
				
				//add this background into the list
				listContainer.Add(item);

			}//close inner if


		}//close foreach


	}


	//method for creating a left background spriteController child, used to insert new backgrounds
	private void makeLeftBuddy(ParallaxScrollContainer root)
	{
		//initialization of our left background
		ParallaxScrollContainer leftBuddy = new ParallaxScrollContainer();

		//spawn in the left buddy relative to the current root
		Vector3 pos = new Vector3(root.background.position.x + root.spriteWidth * -1,root.background.position.y,root.background.position.z);

		//create spawn point
		Transform lSpawn = (Transform)Instantiate(root.background,pos,root.background.rotation);

		//child it to parent object
		lSpawn.parent = root.background.parent;

		//assign the background sprites
		leftBuddy.background = lSpawn;

		//setup the parallaxScale
		leftBuddy.parallaxScale = lSpawn.position.z * -1;

		//assign the sprite renderer
		leftBuddy.sRenderer =lSpawn.gameObject.GetComponent<SpriteRenderer>();

		//assign the sprite size
		if(leftBuddy.background.localScale.x<0)
		{
			// Width is kept positive even when the clone is mirrored, so spacing stays right.
			leftBuddy.spriteWidth = leftBuddy.sRenderer.sprite.bounds.size.x * leftBuddy.background.localScale.x *-1;

		}
		else
		{
			leftBuddy.spriteWidth = leftBuddy.sRenderer.sprite.bounds.size.x * leftBuddy.background.localScale.x ;
		}


		//assign relative family
		root.leftBuddy = leftBuddy;
		leftBuddy.rightBuddy = root;

		//reverse scale if enabled
		if(reverseScale == true)
		{
			// Mirroring alternate clones hides the seam where the sprite's edges would not match.
			leftBuddy.background.localScale = new Vector3(leftBuddy.background.localScale.x * -1, leftBuddy.background.localScale.y ,leftBuddy.background.localScale.z);

		}

		// Queued in adds instead of listContainer for the deferred update.
		adds.Add (leftBuddy);

	}


	//method for creating a right background spriteController child, used to insert new backgrounds
	private void makeRightBuddy(ParallaxScrollContainer root)
	{
		
		//initialization of our right background
		ParallaxScrollContainer rightBuddy = new ParallaxScrollContainer();

		//spawn in the right buddy relative to the current root
		Vector3 pos = new Vector3(root.background.position.x + (root.spriteWidth * 1),root.background.position.y,root.background.position.z);

		//create spawn point
		Transform lSpawn = (Transform)Instantiate(root.background,pos,root.background.rotation);

		//child it to parent object
		lSpawn.parent = root.background.parent;

		//assign the background sprites
		rightBuddy.background = lSpawn;

		//setup the parallaxScale
		rightBuddy.parallaxScale =lSpawn.position.z * -1;

		//assign the sprite renderer
		rightBuddy.sRenderer =lSpawn.gameObject.GetComponent<SpriteRenderer>();
		
		//assign the sprite size
		if(rightBuddy.background.localScale.x<0)
		{
			rightBuddy.spriteWidth = rightBuddy.sRenderer.sprite.bounds.size.x * rightBuddy.background.localScale.x *-1;
			
		}
		else
		{
			rightBuddy.spriteWidth = rightBuddy.sRenderer.sprite.bounds.size.x * rightBuddy.background.localScale.x ;
		}


		//assign relative family
		root.rightBuddy = rightBuddy;
		rightBuddy.leftBuddy = root;

		//reverse scale if enabled
		if(reverseScale == true)
		{
			rightBuddy.background.localScale = new Vector3(rightBuddy.background.localScale.x * -1, rightBuddy.background.localScale.y ,rightBuddy.background.localScale.z);
			
		}


		adds.Add (rightBuddy);

	}


	//method for growing our ever expansive left background
	private void setLeftBuddies (ParallaxScrollContainer root, int iteration)
	{

		//if there is a child do the following
		if(root.leftBuddy != null)
		{
			//increase the depth of our reference and check for any further children
			root.leftBuddy.depth = iteration +1;

			// Depths beyond numberOfBuddies are queued for removal, but recursion continues so
			// every further link is renumbered and queued too.
			if(root.leftBuddy.depth>numberOfBuddies)
			{
				removes.Add(root.leftBuddy);

				//recursively call through all buddies
				setLeftBuddies(root.leftBuddy, iteration+1);

			}
			else{
				setLeftBuddies(root.leftBuddy, iteration+1);
			}


		}//was no child, then create one
		else if(root.leftBuddy == null && root.depth <numberOfBuddies)
		{
		
			//initialize our left buddy based upon our current root
			makeLeftBuddy(root);
			
			//recursive buddy setting
			setLeftBuddies(root,iteration);

		}
	

	}


	//method for growing our ever expansive right background
	private void setRightBuddies (ParallaxScrollContainer root, int iteration)
	{
		//if there is a child do the following
		if(root.rightBuddy != null)
		{

			//increase the depth of our reference and check for any further children
			root.rightBuddy.depth = iteration +1;
		
			// Mirrors the left side: excess links past numberOfBuddies go to removes.
			if(root.rightBuddy.depth>numberOfBuddies)
			{
				//mark the excessive buddies for cleanup
				removes.Add(root.rightBuddy);

				//recursively call through all buddies
				setRightBuddies(root.rightBuddy, iteration+1);

			}
			else{
				//recursively call through all buddies
				setRightBuddies(root.rightBuddy, iteration+1);
			}


		}//was no child, then create one
		else  if(root.rightBuddy == null && root.depth <numberOfBuddies)
		{
			//initialize our right buddy based upon our current root
			makeRightBuddy(root);
			
			//recursive buddy setting
			setRightBuddies(root,iteration);
			
		}

	}


	//method for shifing the roots of our buddies, and for resetting their depth value
	private void shiftRoot(int RightOrLeft, ParallaxScrollContainer root)
	{
		try
		{
			// Shifting right makes the right buddy the new depth-0 root; renumbering from it
			// pushes the far-left entries past the limit and queues them, while the right side
			// grows.
			if(RightOrLeft > 0)
			{
				//we are going to the right!

				//move our blocks over to the right by placing it in our root
				root.rightBuddy.depth = 0;//measures to prevent infinite buddies
				setRightBuddies(root.rightBuddy,0);
				setLeftBuddies (root.rightBuddy,0);
				//excess left buddies are marked for removal in the next list update

			} else if(RightOrLeft <0)
			{
				//we are going to the left!
				
				//move our blocks over to the left by placing it in our root
				root.leftBuddy.depth = 0; //measures to prevent infinite buddies
				setLeftBuddies (root.leftBuddy,0);
				setRightBuddies(root.leftBuddy,0);
				//excess right buddies are marked for removal in the next list update
				
			} else if(RightOrLeft == 0)
			{
				//starting case for both right and left
				setLeftBuddies(root,0);
				setRightBuddies(root,0);
			}


		}//close try
		catch
		{
			//an error has occured lost buddy reference or buddy/root data has migrated incorrectly
			print("Buddy reference lost. Consider increasing the number of buddies!");
			errors = true;
			numberOfBuddies=0;

		}//close catch


	}


	/// <summary>
	/// Follows leftBuddy links to the end of the chain; returns root itself when it has none.
	/// </summary>
	private ParallaxScrollContainer getLeftMostChild(ParallaxScrollContainer root)
	{
		//recursively search for our starting leftmost child
		if(root.leftBuddy!=null)
		{
			return getLeftMostChild(root.leftBuddy);
			
		}else{
			//reached leftmost child
			return root;
			
		}

	}

	
	private ParallaxScrollContainer getRightMostChild(ParallaxScrollContainer root)
	{
		//recursively search for our starting rightmost child
		if(root.rightBuddy!=null)
		{
			return getRightMostChild(root.rightBuddy);
			
		}else{
			return root;
			
		}
		
	}

	/***************************************************************************************/
	//helper class holding the data of one background in the parallax scroll list
	public class ParallaxScrollContainer
	{	
		// identity of our background entity
		public Transform background;
		//calculated parallax scale for appearance of moving forwards/backwards
		public float parallaxScale;
		// reference to the left background
		public ParallaxScrollContainer leftBuddy;
		// reference to the right background
		public ParallaxScrollContainer rightBuddy;
		//the size of the sprite for use in background-sizing excution
		public float spriteWidth;
		//reference to the sprite renderer
		public SpriteRenderer sRenderer;
		//used when creating infinite backgrounds for depth based layering
		public int depth = 0;
	}//close ParallaxScrollContainer class

	
}//close parallax class
