/*
 * Menu item logic with two layouts. leftMove and onAnimComp rotate three items (this object,
 * animObj1 and animObj2) by sibling index and swap their animator controllers, as MenuDragSR does,
 * but the item at index 2 opens scene 2 with no score check and no bikeType. LoadScene serves
 * items at sibling index 9: a CARn item opens scene n+1 once the saved "LevNo" is above n, and
 * CAR1 is always open. Start sets Startupapp.isStartupShow to true, and onGOCompt clears it later.
 */
using UnityEngine;
using Globals;
using UnityEngine.UI;

public class menuSr : MonoBehaviour 
{
	Animator animator;
	Animator animator2;
	Animator animator3;
	public	GameObject	animObj1;
	public	GameObject	animObj2;
	/// <summary>
	/// Static and shared by every menuSr instance, but separate from MenuDragSR's flags of the same
	/// names; Awake clears both.
	/// </summary>
	public	static bool isLeft;
	public	static bool isRight;
	
	void Awake ()
		{
				isLeft= false ;
				isRight=false;
		}
		void Start () 
		{
				animator  = 	gameObject.GetComponent<Animator>();	
				animator2 = 	animObj1.GetComponent<Animator>();	
				animator3 = 	animObj2.GetComponent<Animator>();	
				// Each menuSr that starts raises this flag again, even after Startupapp.onGOCompt
				// has cleared it.
				Startupapp.isStartupShow = true;
		}	
		// Update is called once per frame
		void Update ()
		{
		}	
	
		/// <summary>
		/// Checks index 2 for all three items before checking index 9, and moves only the first
		/// match to 0; with siblings at 0, 1 and 2, the item at 2 goes to 0 and the others become 1
		/// and 2.
		/// </summary>
		public void onAnimComp()
		{
		if (gameObject.transform.GetSiblingIndex () == 2) {
						gameObject.transform.SetSiblingIndex (0);
						
				} else if (animObj1.transform.GetSiblingIndex () == 2) {
						animObj1.transform.SetSiblingIndex (0);
						
				} else if (animObj2.transform.GetSiblingIndex () == 2) {
						animObj2.transform.SetSiblingIndex (0);
				} else if (gameObject.transform.GetSiblingIndex () == 9) {
						gameObject.transform.SetSiblingIndex (0);
						
				} else if (animObj1.transform.GetSiblingIndex () == 9) {
						animObj1.transform.SetSiblingIndex (0);
						
				} else if (animObj2.transform.GetSiblingIndex () == 9) {
						animObj2.transform.SetSiblingIndex (0);
				}
		}
		/// <summary>
		/// Controller names are compared with the Resources asset names loaded below, so they must
		/// match exactly; if no case matches, the static flags keep the direction from the last
		/// call.
		/// </summary>
		public void leftMove ()
		{
			if (gameObject.transform.GetSiblingIndex () != 2) {
					// Index 0 with Button3 or Button2 steps to 1 and goes left; index 0 with
					// Button steps to 1 but goes right; index 1 with Button1 or Button4 stays put
					// and goes right.
					if (gameObject.transform.GetSiblingIndex () == 0 && animator.runtimeAnimatorController.name == "Button3") {
							gameObject.transform.SetSiblingIndex (1);
							isLeft = true;
							isRight = false;
					} else if (gameObject.transform.GetSiblingIndex () == 0 && animator.runtimeAnimatorController.name == "Button2") {
							gameObject.transform.SetSiblingIndex (1);
							isLeft = true;
							isRight = false;
					} else if (gameObject.transform.GetSiblingIndex () == 1 && animator.runtimeAnimatorController.name == "Button1") {
							isLeft = false;
							isRight = true;
					} else if (gameObject.transform.GetSiblingIndex () == 0 && animator.runtimeAnimatorController.name == "Button") { 
							gameObject.transform.SetSiblingIndex (1);
							isRight = true;
							isLeft = false;
					} else if (gameObject.transform.GetSiblingIndex () == 1 && animator.runtimeAnimatorController.name == "Button4") {
							isRight = true;
							isLeft = false;
					}
					// Left gives this item Button1 and the others Button at index 2 or Button2 at
					// index 0; right gives Button4, Button3 and Button5 in the same slots. An item
					// at index 1 keeps its controller.
					if (isLeft) {
							animator.runtimeAnimatorController = Resources.Load ("Button1") as RuntimeAnimatorController;
							if (animObj1.transform.GetSiblingIndex () == 2) {
									animator2.runtimeAnimatorController = Resources.Load ("Button") as RuntimeAnimatorController;
							} else if (animObj1.transform.GetSiblingIndex () == 0) {
									animator2.runtimeAnimatorController = Resources.Load ("Button2") as RuntimeAnimatorController;
							}
							if (animObj2.transform.GetSiblingIndex () == 2) {
									animator3.runtimeAnimatorController = Resources.Load ("Button") as RuntimeAnimatorController;
							} else if (animObj2.transform.GetSiblingIndex () == 0) {
									animator3.runtimeAnimatorController = Resources.Load ("Button2") as RuntimeAnimatorController;
							}
					} else if (isRight) {
							animator.runtimeAnimatorController = Resources.Load ("Button4") as RuntimeAnimatorController;
							if (animObj1.transform.GetSiblingIndex () == 2) {
									animator2.runtimeAnimatorController = Resources.Load ("Button3") as RuntimeAnimatorController;
							} else if (animObj1.transform.GetSiblingIndex () == 0) {
									animator2.runtimeAnimatorController = Resources.Load ("Button5") as RuntimeAnimatorController;
							}
							if (animObj2.transform.GetSiblingIndex () == 2) {
									animator3.runtimeAnimatorController = Resources.Load ("Button3") as RuntimeAnimatorController;
							} else if (animObj2.transform.GetSiblingIndex () == 0) {
									animator3.runtimeAnimatorController = Resources.Load ("Button5") as RuntimeAnimatorController;
							}
					}
					// Enabled even when no controller changed, so a call with no matching case
					// still starts all three animators.
					animator.enabled = true;
					animator2.enabled = true;
					animator3.enabled = true;
			} else if (gameObject.name == "CARRED") { 
	
					LoadingScreen46.show (); 
					Application.LoadLevel (2); 
	
			} else if (gameObject.name == "CARBLUE") {
					LoadingScreen46.show (); 
					Application.LoadLevel (2); 

			} else if (gameObject.name == "CARYELLOW") {
					LoadingScreen46.show (); 
					Application.LoadLevel (2);  
			}
		}

		/// <summary>
		/// Gates each level on the saved "LevNo", which Destination raises to the next build index
		/// after a win: finishing scene 2 saves 3, so CAR2 (which needs above 2) opens scene 3. A
		/// missing key reads as 0, leaving only CAR1 open.
		/// </summary>
		public void LoadScene ()
		{
						if (gameObject.transform.GetSiblingIndex () == 9) {
								if (gameObject.name == "CAR1") { 
										LoadingScreen46.show (); 
										Application.LoadLevel (2); 

								} else if (gameObject.name == "CAR2" && PlayerPrefs.GetInt ("LevNo") > 2) {
										LoadingScreen46.show (); 
										// CARn loads build index n+1, so only indices 2 to 31 are
										// loaded from here.
										Application.LoadLevel (3); 

								} else if (gameObject.name == "CAR3" && PlayerPrefs.GetInt ("LevNo") > 3) {
										LoadingScreen46.show (); 
										Application.LoadLevel (4); 
								} else if (gameObject.name == "CAR4" && PlayerPrefs.GetInt ("LevNo") > 4) {
										LoadingScreen46.show (); 
										Application.LoadLevel (5); 
								} else if (gameObject.name == "CAR5" && PlayerPrefs.GetInt ("LevNo") > 5) {
										LoadingScreen46.show (); 
										Application.LoadLevel (6); 
								} else if (gameObject.name == "CAR6" && PlayerPrefs.GetInt ("LevNo") > 6) {
										LoadingScreen46.show (); 
										Application.LoadLevel (7); 
								} else if (gameObject.name == "CAR7" && PlayerPrefs.GetInt ("LevNo") > 7) {
										LoadingScreen46.show (); 
										Application.LoadLevel (8); 
								} else if (gameObject.name == "CAR8" && PlayerPrefs.GetInt ("LevNo") > 8) {
										LoadingScreen46.show (); 
										Application.LoadLevel (9); 
								} else if (gameObject.name == "CAR9" && PlayerPrefs.GetInt ("LevNo") > 9) {
										LoadingScreen46.show (); 
										Application.LoadLevel (10); 
								} else if (gameObject.name == "CAR10" && PlayerPrefs.GetInt ("LevNo") > 10) {
										LoadingScreen46.show (); 
										Application.LoadLevel (11); 
								} else if (gameObject.name == "CAR11" && PlayerPrefs.GetInt ("LevNo") > 11) {
										LoadingScreen46.show (); 
										Application.LoadLevel (12); 
								} else if (gameObject.name == "CAR12" && PlayerPrefs.GetInt ("LevNo") > 12) {
										LoadingScreen46.show (); 
										Application.LoadLevel (13); 
								} else if (gameObject.name == "CAR13" && PlayerPrefs.GetInt ("LevNo") > 13) {
										LoadingScreen46.show (); 
										Application.LoadLevel (14); 
								} else if (gameObject.name == "CAR14" && PlayerPrefs.GetInt ("LevNo") > 14) {
										LoadingScreen46.show (); 
										
										Application.LoadLevel (15); 
								} else if (gameObject.name == "CAR15" && PlayerPrefs.GetInt ("LevNo") > 15) {
										LoadingScreen46.show (); 
										
										Application.LoadLevel (16); 
								} else if (gameObject.name == "CAR16" && PlayerPrefs.GetInt ("LevNo") > 16) {
										LoadingScreen46.show (); 
										
										Application.LoadLevel (17); 

								} else if (gameObject.name == "CAR17" && PlayerPrefs.GetInt ("LevNo") > 17) {
										LoadingScreen46.show (); 
										
										Application.LoadLevel (18); 
								} else if (gameObject.name == "CAR18" && PlayerPrefs.GetInt ("LevNo") > 18) {
										LoadingScreen46.show (); 
										
										Application.LoadLevel (19); 
								} else if (gameObject.name == "CAR19" && PlayerPrefs.GetInt ("LevNo") > 19) {
										LoadingScreen46.show (); 
										
										Application.LoadLevel (20); 
								} else if (gameObject.name == "CAR20" && PlayerPrefs.GetInt ("LevNo") > 20) {
										// CAR20 needs a LevNo of at least 21, which Destination
										// saves when scene 20 is completed.
										LoadingScreen46.show (); 
										
										Application.LoadLevel (21); 
								} else if (gameObject.name == "CAR21" && PlayerPrefs.GetInt ("LevNo") > 21) {
										LoadingScreen46.show (); 
										
										Application.LoadLevel (22); 
								} else if (gameObject.name == "CAR22" && PlayerPrefs.GetInt ("LevNo") > 22) {
										LoadingScreen46.show (); 
										
										Application.LoadLevel (23); 
								} else if (gameObject.name == "CAR23" && PlayerPrefs.GetInt ("LevNo") > 23) {
										LoadingScreen46.show (); 
										
										Application.LoadLevel (24); 
								} else if (gameObject.name == "CAR24" && PlayerPrefs.GetInt ("LevNo") > 24) {
										LoadingScreen46.show (); 
										
										Application.LoadLevel (25); 
								} else if (gameObject.name == "CAR25" && PlayerPrefs.GetInt ("LevNo") > 25) {
										LoadingScreen46.show (); 
										
										Application.LoadLevel (26); 
								} else if (gameObject.name == "CAR26" && PlayerPrefs.GetInt ("LevNo") > 26) {
										LoadingScreen46.show (); 
										
										Application.LoadLevel (27); 
								} else if (gameObject.name == "CAR27" && PlayerPrefs.GetInt ("LevNo") > 27) {
										LoadingScreen46.show (); 
										
										Application.LoadLevel (28); 
								} else if (gameObject.name == "CAR28" && PlayerPrefs.GetInt ("LevNo") > 28) {
										LoadingScreen46.show (); 
										
										Application.LoadLevel (29); 
								} else if (gameObject.name == "CAR29" && PlayerPrefs.GetInt ("LevNo") > 29) {
										LoadingScreen46.show (); 
										
										Application.LoadLevel (30); 
								} else if (gameObject.name == "CAR30" && PlayerPrefs.GetInt ("LevNo") > 30) {
										LoadingScreen46.show (); 
										
										// A locked item, or a name outside CAR1 to CAR30, falls
										// through with no loading screen and no scene change.
										Application.LoadLevel (31); 
								} 
					
						}
				}
}
