/*
 * Moves every direct child sprite by the camera's frame-to-frame movement times minus its own z.
 * When numberOfBuddies is above zero, each child is the root of a doubly linked row of clones
 * reaching numberOfBuddies tiles to each side. Each Update applies queued list changes, then moves
 * a root to its neighbour when the camera nears either end of its row. That shift clones tiles on
 * the leading side and queues tiles beyond numberOfBuddies for destruction, after which every tile
 * is offset. Any exception while shifting or parallaxing switches both features off for good.
 */
using UnityEngine;
using System.Collections.Generic;

public class AutoParallaxScrolling : MonoBehaviour
{
	//NOTE: Please remember the maximum number of buddies
	//This help game work faster by using this feature. You need to increase the number if you have bigger background

	//NOTE: use reverse scale to make the background seem endless by minimizing the difference after we moved back to the original position

	
	public float smoothing = 1.0f;
	public float scaleX = 1f;
	public float scaleY = 1f;
	public bool horizontalParallaxing = true;
	public bool verticalParallaxing = false;
	/// <summary>
	/// Tiles kept on each side of a root. With 2 a row is L2 L1 root R1 R2, and zero or less
	/// disables tiling.
	/// </summary>
	public int numberOfBuddies = 1;
	public bool reverseScale = false;
	
	
	Transform camTransform;
	Vector3 previousCamPosition;


	Camera cam;

	/// <summary>
	/// World-unit margin: a row shifts this far before the view's edge would reach the row's last
	/// tile.
	/// </summary>
	int offsetX = 5;


	List<ParallaxScrollContainer> listContainer;
	/// <summary>
	/// Changes are queued here and in adds because shiftRoot runs inside foreach loops over
	/// listContainer, and changing a List during foreach throws.
	/// </summary>
	List<ParallaxScrollContainer> removes;
	List<ParallaxScrollContainer> adds;

	
	bool errors = false;
	
	
	/// <summary>
	/// One tile of a row, linked to its neighbours. depth is its distance in tiles from the row's
	/// root, which has depth 0.
	/// </summary>
	public class ParallaxScrollContainer
	{
		public Transform background;
		public float parallaxScale;      // The proportion of the camera's movement to move the backgrounds by.
		public ParallaxScrollContainer leftBuddy;
		public ParallaxScrollContainer rightBuddy;
		public float spriteWidth;
		public SpriteRenderer sRenderer;

		public int depth;
	}



	void Awake()
	{
		cam = Camera.main;
		camTransform = cam.transform;
		listContainer = new List<ParallaxScrollContainer> ();
		removes = new List<ParallaxScrollContainer> ();
		adds = new List<ParallaxScrollContainer> ();

	}


	void Start ()
	{
		//Setup 
		previousCamPosition = camTransform.position;

		setUpBackgrounds ();


		if (numberOfBuddies > 0) 
		{
			foreach (ParallaxScrollContainer container in listContainer)
			{
				// Direction 0 only fills in buddies on both sides of each original child. The new
				// tiles wait in adds until the first Update.
				shiftRoot (0, container);
			}
		
		}
	}

	/// <summary>
	/// Destroys each queued removal and clears its neighbours' links to it, so the leftmost and
	/// rightmost searches stop at live tiles. It then appends queued additions and empties both
	/// queues.
	/// </summary>
	void updateListContainer ()
	{
		if (removes.Count > 0) 
		{
			for(int i = 0; i < removes.Count; i++)
			{
				if(removes[i] != null)
				{
					listContainer.Remove(removes[i]);
					Destroy(removes[i].background.gameObject);
					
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
		
		foreach(var container in adds)
		{
			listContainer.Add(container);
		}

		adds.Clear ();
		removes.Clear ();
		
	}
	
	void Update ()
	{
		updateListContainer ();
		
		//Check if required for buddies
		if (numberOfBuddies > 0) 
		{

			// orthographicSize is half the view height, so this is half the view width in world
			// units, e.g. 5 × 1920 / 1080 ≈ 8.9.
			float screenWidthInUnits = cam.orthographicSize * Screen.width / Screen.height;
			
			foreach (var container in listContainer)
			{
				// Only row roots decide shifts, because clones always carry depth 1 or more.
				if(container.depth == 0)
				{
					// Camera x at which the view's right edge meets the row's right edge. For
					// example, a rightmost tile at x 20 with width 10 ends at 25, and with a half
					// view width of 8.9 this gives 16.1. With offsetX 5, a right shift happens
					// once the camera reaches 11.1.
					float camRightMostvalue = getRightMostChild(container).background.position.x + container.spriteWidth / 2 - screenWidthInUnits;

					float camLeftMostvalue = getLeftMostChild(container).background.position.x - container.spriteWidth / 2 + screenWidthInUnits;

					if (cam.transform.position.x >= camRightMostvalue - offsetX) 
					{
						
						shiftRoot (1, container);
						
					} 
					else if (cam.transform.position.x < camLeftMostvalue + offsetX) 
					{
					
						shiftRoot (-1, container);
					}
				}
			}

			
			// Applies this frame's shifts, so removed tiles are gone and new tiles move with the
			// rest in the parallax loop below.
			updateListContainer ();

		}
		
		
		
		if (!errors) 
		{
			//Do basic parallaxing
			foreach (var container in listContainer)
			{
				try
				{
					
					Vector3 backgroundTargetPos;
					// For example, a tile at z 2 has parallaxScale -2, so a camera step of +1 in x
					// with scaleX 1 moves it by (-1)(-2) = +2.
					float backgroundParallaxX = (previousCamPosition.x - camTransform.position.x) * container.parallaxScale * scaleX;
					float backgroundParallaxY = (previousCamPosition.y - camTransform.position.y) * container.parallaxScale * scaleY;
					
					float backgroundTargetPosX = container.background.position.x;
					float backgroundTargetPosY = container.background.position.y;
					
					if(horizontalParallaxing)
					{
						backgroundTargetPosX = backgroundTargetPosX + backgroundParallaxX;
					}
					
					if(verticalParallaxing)
					{
						backgroundTargetPosY = backgroundTargetPosY + backgroundParallaxY;
					}
					
					backgroundTargetPos = new Vector3(backgroundTargetPosX,
					                                  backgroundTargetPosY,
					                                  container.background.position.z);
					
					// Only smoothing of the step is applied each frame. For example, smoothing 1
					// applies all of it at any frame rate.
					container.background.position = Vector3.Lerp(container.background.position, 
					                                             backgroundTargetPos, smoothing);
					
				}catch
				{
					print("Problem parallaxing background. Consider increasing the number of buddies!");
					numberOfBuddies = 0;
					errors = true;
				}
				
			}
		}
		
		previousCamPosition = camTransform.position;
	}
	
	private void setUpBackgrounds()
	{
		foreach (Transform child in transform)
		{
			
			//Check if the background is a sprite
			if(child.gameObject.GetComponent<SpriteRenderer>() != null)
			{
				ParallaxScrollContainer container = new ParallaxScrollContainer();
				container.background = child;
				container.parallaxScale = child.position.z*-1;
				container.sRenderer = (child.gameObject).GetComponent<SpriteRenderer>();
				container.spriteWidth = container.sRenderer.sprite.bounds.size.x * Mathf.Abs(child.localScale.x);
				
				listContainer.Add(container);

			}
		}

	}

	/// <summary>
	/// Clones root's background one spriteWidth to the left under the same parent, links the clone
	/// as root's left neighbour and queues it in adds. Its depth is set by the calling
	/// setLeftBuddies.
	/// </summary>
	private void makeLeftBuddy(ParallaxScrollContainer root)
	{
		ParallaxScrollContainer container = new ParallaxScrollContainer ();

		//Calculate the new position
		var newPosition = new Vector3 (root.background.position.x + root.spriteWidth * -1, root.background.position.y, root.background.position.z);

		//Instantiating new backgrounds
		Transform newBackground = (Transform)Instantiate (root.background, newPosition, root.background.rotation);
		newBackground.parent = root.background.parent;


		container.background = newBackground;
		container.parallaxScale = newBackground.position.z*-1;
		container.sRenderer = (newBackground.gameObject).GetComponent<SpriteRenderer>();

		if(container.background.localScale.x < 0)
		{
			container.spriteWidth = container.sRenderer.sprite.bounds.size.x * container.background.localScale.x * -1;
		}
		else
		{
			container.spriteWidth = container.sRenderer.sprite.bounds.size.x * container.background.localScale.x;
		}

		root.leftBuddy = container;
		container.rightBuddy = root;

		if (reverseScale == true)
		{
			container.background.localScale =  new Vector3 (container.background.localScale.x * -1, container.background.localScale.y, container.background.localScale.z);
		}

		adds.Add (container);
	}

	private void makeRightBuddy(ParallaxScrollContainer root)
	{


		ParallaxScrollContainer container = new ParallaxScrollContainer ();
		

		//Calculate the new position
		var newPosition = new Vector3 (root.background.position.x + root.spriteWidth * 1, root.background.position.y, root.background.position.z);

		//Instantiating new backgrounds
		Transform newBackground = (Transform)Instantiate (root.background, newPosition, root.background.rotation);
		newBackground.parent = root.background.parent;

		container.background = newBackground;
		container.parallaxScale = newBackground.position.z * -1;
		container.sRenderer = (newBackground.gameObject).GetComponent<SpriteRenderer>();

		
		if(container.background.localScale.x < 0)
		{
			container.spriteWidth = container.sRenderer.sprite.bounds.size.x * container.background.localScale.x * -1;
		}
		else
		{
			container.spriteWidth = container.sRenderer.sprite.bounds.size.x * container.background.localScale.x;
		}
		
		
		root.rightBuddy = container;
		container.leftBuddy = root;
		
		if (reverseScale == true)
		{
			container.background.localScale =  new Vector3 (container.background.localScale.x * -1, container.background.localScale.y, container.background.localScale.z);
		}
		adds.Add (container);

	}

	/// <summary>
	/// Walks left from root, numbering tiles iteration + 1, iteration + 2 and so on, and queues
	/// every tile past numberOfBuddies for removal while still walking on. At the row's end it adds
	/// one clone if the end tile's depth is below numberOfBuddies, then re-runs with the same
	/// iteration so the clone gets numbered and the row grows until full.
	/// </summary>
	private void setLeftBuddies(ParallaxScrollContainer root, int iteration)
	{
		if (root.leftBuddy != null) {

			//Ready for deletion
			root.leftBuddy.depth = iteration+1;
			
			if (root.leftBuddy.depth > numberOfBuddies)
			{
				removes.Add (root.leftBuddy);
				setLeftBuddies (root.leftBuddy, iteration + 1);
			} 
			else
			{
				setLeftBuddies (root.leftBuddy, iteration + 1);
			}


		} 
		else if (root.leftBuddy == null && root.depth < numberOfBuddies) 
		{
			makeLeftBuddy (root);
			setLeftBuddies (root, iteration);
		}
	}
	
	private void setRightBuddies(ParallaxScrollContainer root, int iteration)
	{
		if (root.rightBuddy != null) {

			//Ready for deletion
			root.rightBuddy.depth = iteration+1;
			
			if (root.rightBuddy.depth > numberOfBuddies)
			{
				removes.Add (root.rightBuddy);
				setRightBuddies (root.rightBuddy, iteration + 1);
			} 
			else
			{
				setRightBuddies (root.rightBuddy, iteration + 1);
			}


		} 
		else if (root.rightBuddy == null && root.depth < numberOfBuddies) 
		{
			makeRightBuddy (root);
			setRightBuddies (root, iteration);
			
		}
	}
	
	/// <summary>
	/// A positive direction makes the right neighbour the root, a negative one the left. For
	/// example, with numberOfBuddies 1 and row L root R, shifting right makes R the root and clones
	/// a tile to its right. The old root gets depth 1, while L gets depth 2 and is queued for
	/// removal. A missing neighbour throws, and the catch switches off tiling and parallax.
	/// </summary>
	private void shiftRoot(int RightOrLeft, ParallaxScrollContainer root)
	{
		try
		{
			if(RightOrLeft > 0)
			{

				root.rightBuddy.depth = 0;
				
				setRightBuddies(root.rightBuddy, 0);
				setLeftBuddies(root.rightBuddy, 0);



			}
			else if(RightOrLeft < 0)
			{

				root.leftBuddy.depth = 0;
				
				setLeftBuddies(root.leftBuddy, 0);
				setRightBuddies(root.leftBuddy, 0);

			}
			else if(RightOrLeft == 0)
			{

				setLeftBuddies(root, 0);
				setRightBuddies(root, 0);
				
			}
		}catch
		{
			
			print("Buddy reference lost. Consider increasing the number of buddies!");
			errors = true;
			numberOfBuddies = 0;
		}
	}

	/// <summary>
	/// Follows leftBuddy links to the row's leftmost tile. getRightMostChild does the same to the
	/// right.
	/// </summary>
	ParallaxScrollContainer getLeftMostChild(ParallaxScrollContainer root)
	{
		if (root.leftBuddy != null) 
		{
			return getLeftMostChild(root.leftBuddy);

		}
		return root;
	}

	ParallaxScrollContainer getRightMostChild(ParallaxScrollContainer root)
	{
		if (root.rightBuddy != null) 
		{
			return getRightMostChild(root.rightBuddy);
			
		}
		return root;
	}
	
}
