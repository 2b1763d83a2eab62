/*
 * Turns horizontal touch swipes into a reshuffle of level buttons under the object named
 * "VehiclePanel", and starts the level for the button in sibling slot 9. Update records where each
 * touch starts and ends on x, then calls rightSwipe or leftSwipe. On the first swipe after a
 * change of direction, that method re-sorts allLevObjs around the current slot-9 entry with
 * SetSiblingIndex. Every swipe then rereads slots 7, 8 and 9, links their menuSr components to
 * each other and gives them animator controllers loaded from Resources. LoadGame reads slot 9 at
 * press time, so the level that opens is whatever the last swipe left there.
 */
using UnityEngine;

public class SwipeLevels : MonoBehaviour {
	
	private Vector2 fp;   //first finger position
	private Vector2 lp;   //last finger position
	Animator animator;
	Animator animator2;
	Animator animator3;
	Transform firstChild;
	Transform secondChild;
	Transform thirdChild;
	/// <summary>
	/// Ring of level objects that the swipe methods match to panel children by name. The
	/// wrap-around between 0 and 9 assumes ten entries, indices 0 to 9.
	/// </summary>
	public GameObject[] allLevObjs;
	/// <summary>
	/// Count consecutive swipes in one direction. Each swipe resets the other counter, so a counter
	/// equals 1 only on the first swipe after a change of direction (or on the very first swipe),
	/// and only then is the order rebuilt.
	/// </summary>
	int leftCounter=0,rightCounter=0;
	public Sprite[] buttonImg;


	void Start()
	{
		// Slots 7, 8 and 9 of VehiclePanel are the three buttons that get animated, so the panel
		// needs at least ten children. The swipe methods fetch them again because reordering
		// changes which object holds each slot.
		firstChild = GameObject.Find("VehiclePanel").transform.GetChild (7);
		secondChild = GameObject.Find("VehiclePanel").transform.GetChild (8);
		thirdChild = GameObject.Find ("VehiclePanel").transform.GetChild (9);
		animator = firstChild.GetComponent<Animator> ();
		animator2 = secondChild.GetComponent<Animator> ();
		animator3 = thirdChild.GetComponent<Animator> ();
	}


	void Update() {
		
		// fp and lp are shared by all touches, so with several fingers down the last touch
		// processed in the frame overwrites them.
		foreach (Touch touch in Input.touches) {
			if (touch.phase == TouchPhase.Began) {
				fp = touch.position;
				lp = touch.position;
			}
			if (touch.phase == TouchPhase.Moved) {
				lp = touch.position;
			}
			if (touch.phase == TouchPhase.Ended) {  //touch has ended
				// Touch positions are in screen pixels. A finger that ends more than 80 pixels
				// left of where it began counts as a right swipe, and more than 80 pixels right
				// counts as a left swipe. Example: a start x of 500 and an end x of 380 give 120,
				// so rightSwipe runs; an end x of 450 gives 50 and nothing happens.
				if (fp.x - lp.x > 80) {
					Debug.Log("right");
					leftCounter=0;
					rightCounter++;
					rightSwipe();  //call for right swipe
				}
				else if (fp.x - lp.x < -80) {
					Debug.Log("left");
					leftCounter++;
					rightCounter=0;
					leftSwipe();  //call for left swipe
				}
				else if (fp.y - lp.y < -80) {
					//  swipe from top to bottom (corner coordinate start from top-left)
				}
				
			}
		}
		
	}
	
	public void leftSwipe()  //Call method when swipe from left to right.
	{
		// Example: if slot 9 holds allLevObjs[4], counter starts at 3, and entries 3, 2, 1, 0, 9,
		// 8, 7, 6, 5 receive sibling indices 8 down to 0 in that order. When no name matches,
		// counter stays 0 and the walk starts from entry 0.
		if (leftCounter == 1) 
		{
			int counter=0;
			thirdChild = GameObject.Find("VehiclePanel").transform.GetChild (9);
			for(int i=0;i<allLevObjs.Length;i++)
			{
				if(allLevObjs[i].name==thirdChild.name)
				{
					counter=i;
					if(counter==0)
					{
						counter=9;
					}
					else
					{
						counter--;
					}
					break;	
				}
			}

			for(int i=8;i>=0;i--)
			{
				allLevObjs[counter].transform.SetSiblingIndex(i);
				if(counter==0)
				{
					counter=9;
				}else
				{
					counter--;
				}
				
			}

		}

		// Slots are read again after the reorder so that the animators and menuSr links below act
		// on the objects that now occupy slots 7, 8 and 9. Each of those objects must carry both
		// an Animator and a menuSr.
		firstChild = GameObject.Find("VehiclePanel").transform.GetChild (7);
		secondChild = GameObject.Find("VehiclePanel").transform.GetChild (8);
		thirdChild = GameObject.Find ("VehiclePanel").transform.GetChild (9);
		animator = firstChild.GetComponent<Animator> ();
		animator2 = secondChild.GetComponent<Animator> ();
		animator3 = thirdChild.GetComponent<Animator> ();
		menuSr m1 = firstChild.GetComponent<menuSr> ();
		menuSr m2 = secondChild.GetComponent<menuSr> ();
		menuSr m3 = thirdChild.GetComponent<menuSr> ();
		m1.enabled = true;
		// Each of the three menuSr components is enabled and gets the other two buttons as
		// animObj1 and animObj2.
		m1.animObj1 = secondChild.gameObject;
		m1.animObj2 = thirdChild.gameObject;
		m2.enabled = true;
		m2.animObj1 = firstChild.gameObject;
		m2.animObj2 = thirdChild.gameObject;
		m3.enabled = true;
		m3.animObj1 = firstChild.gameObject;
		m3.animObj2 = secondChild.gameObject;

		// leftSwipe loads the controllers "Button2", "Button1" and "Button" for slots 7, 8 and 9,
		// while rightSwipe loads "Button5", "Button4" and "Button3". A missing resource becomes
		// null through the as cast.
		firstChild.GetComponent<Animator>().runtimeAnimatorController = Resources.Load("Button2") as RuntimeAnimatorController;
		secondChild.GetComponent<Animator>().runtimeAnimatorController = Resources.Load("Button1") as RuntimeAnimatorController;
		thirdChild.GetComponent<Animator>().runtimeAnimatorController = Resources.Load("Button") as RuntimeAnimatorController;
		animator.enabled = true;
		animator2.enabled = true;
		animator3.enabled = true;
		
		GameObject.Find("VehiclePanel").transform.GetChild (7).gameObject.SetActive(true);
		GameObject.Find("VehiclePanel").transform.GetChild (0).gameObject.SetActive(false);
	}
	
	public void rightSwipe()  //Call method when swipe from right to left.
	{
		// Mirror of leftSwipe: counter starts one after the slot-9 entry and climbs, wrapping from
		// 9 to 0. Example: if slot 9 holds allLevObjs[9], counter starts at 0 and entries 0
		// through 8 receive sibling indices 8 down to 0.
		if (rightCounter == 1) 
		{
			int counter=0;
			thirdChild = GameObject.Find("VehiclePanel").transform.GetChild (9);
			for(int i=0;i<allLevObjs.Length;i++)
			{
				if(allLevObjs[i].name==thirdChild.name)
				{
					counter=i;
					if(counter==9)
					{
						counter=0;
					}
					else
					{
						counter++;
					}
					break;	
				}
			}
			
			Debug.Log("counter:"+counter);
			for(int i=8;i>=0;i--)
			{
				allLevObjs[counter].transform.SetSiblingIndex(i);
				if(counter==9)
				{
					counter=0;
				}else
				{
					counter++;
				}
				
			}
			
		}
		firstChild = GameObject.Find("VehiclePanel").transform.GetChild (7);
		secondChild = GameObject.Find("VehiclePanel").transform.GetChild (8);
		thirdChild = GameObject.Find ("VehiclePanel").transform.GetChild (9);
		animator = firstChild.GetComponent<Animator> ();
		animator2 = secondChild.GetComponent<Animator> ();
		animator3 = thirdChild.GetComponent<Animator> ();
		menuSr m1 = firstChild.GetComponent<menuSr> ();
		menuSr m2 = secondChild.GetComponent<menuSr> ();
		menuSr m3 = thirdChild.GetComponent<menuSr> ();
		m1.enabled = true;
		m1.animObj1 = secondChild.gameObject;
		m1.animObj2 = thirdChild.gameObject;
		m2.enabled = true;
		m2.animObj1 = firstChild.gameObject;
		m2.animObj2 = thirdChild.gameObject;
		m3.enabled = true;
		m3.animObj1 = firstChild.gameObject;
		m3.animObj2 = secondChild.gameObject;
		
		firstChild.GetComponent<Animator>().runtimeAnimatorController = Resources.Load("Button5") as RuntimeAnimatorController;
		secondChild.GetComponent<Animator>().runtimeAnimatorController = Resources.Load("Button4") as RuntimeAnimatorController;
		thirdChild.GetComponent<Animator>().runtimeAnimatorController = Resources.Load("Button3") as RuntimeAnimatorController;
		animator.enabled = true;
		animator2.enabled = true;
		animator3.enabled = true;
		
		GameObject.Find("VehiclePanel").transform.GetChild (7).gameObject.SetActive(true);
		GameObject.Find("VehiclePanel").transform.GetChild (0).gameObject.SetActive(false);
	}

	/// <summary>
	/// CAR1 always opens scene 2. CARn for n ≥ 2 opens only when the saved "LevNo" is above n, and
	/// then loads scene n + 1. Any other case does nothing.
	/// </summary>
	public void LoadGame()
	{
		// Slot 9 is read at the moment of the press, so the choice follows the latest swipe.
		// PlayerPrefs.GetInt returns 0 when "LevNo" has never been saved, so in that case only
		// CAR1 opens.
		thirdChild = GameObject.Find ("VehiclePanel").transform.GetChild (9);
		if(thirdChild.name=="CAR1")
		{
			LoadingScreen46.show();
			Application.LoadLevel (2);
		}else if(thirdChild.name=="CAR2" && PlayerPrefs.GetInt("LevNo")>2)
		{
			LoadingScreen46.show();
			Application.LoadLevel (3);
		}else if(thirdChild.name=="CAR3" && PlayerPrefs.GetInt("LevNo")>3)
		{
			LoadingScreen46.show();
			Application.LoadLevel (4);
		}else if(thirdChild.name=="CAR4" && PlayerPrefs.GetInt("LevNo")>4)
		{
			LoadingScreen46.show();
			Application.LoadLevel (5);
		}else if(thirdChild.name=="CAR5" && PlayerPrefs.GetInt("LevNo")>5)
		{
			LoadingScreen46.show();
			Application.LoadLevel (6);
		}else if(thirdChild.name=="CAR6" && PlayerPrefs.GetInt("LevNo")>6)
		{
			LoadingScreen46.show();
			Application.LoadLevel (7);
		}else if(thirdChild.name=="CAR7" && PlayerPrefs.GetInt("LevNo")>7)
		{
			LoadingScreen46.show();
			Application.LoadLevel (8);
		}else if(thirdChild.name=="CAR8" && PlayerPrefs.GetInt("LevNo")>8)
		{
			LoadingScreen46.show();
			Application.LoadLevel (9);
		}else if(thirdChild.name=="CAR9" && PlayerPrefs.GetInt("LevNo")>9)
		{
			LoadingScreen46.show();
			Application.LoadLevel (10);
		}else if(thirdChild.name=="CAR10" && PlayerPrefs.GetInt("LevNo")>10)
		{
			LoadingScreen46.show();
			Application.LoadLevel (11);
		}else if(thirdChild.name=="CAR11" && PlayerPrefs.GetInt("LevNo")>11)
		{
			LoadingScreen46.show();
			Application.LoadLevel (12);
		}else if(thirdChild.name=="CAR12" && PlayerPrefs.GetInt("LevNo")>12)
		{
			LoadingScreen46.show();
			Application.LoadLevel (13);
		}else if(thirdChild.name=="CAR13" && PlayerPrefs.GetInt("LevNo")>13)
		{
			LoadingScreen46.show();
			Application.LoadLevel (14);
		}else if(thirdChild.name=="CAR14" && PlayerPrefs.GetInt("LevNo")>14)
		{
			LoadingScreen46.show();
			Application.LoadLevel (15);
		}else if(thirdChild.name=="CAR15" && PlayerPrefs.GetInt("LevNo")>15)
		{
			LoadingScreen46.show();
			Application.LoadLevel (16);
		}

	}
	
}
