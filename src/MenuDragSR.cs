/*
 * Drives a three-item rotating vehicle menu. Each item's leftMove reads its own sibling index and
 * current animator controller name to pick a direction, then loads matching controllers from
 * Resources for itself and the other two items and starts all three animators. onAnimComp moves
 * whichever item sits at sibling index 2 back to 0. Pressing the item already at index 2 opens
 * scene 2 with a bikeType if the saved "BScore" allows it; otherwise it shows a help text, which
 * LateUpdate hides again.
 */
using UnityEngine;
using Globals;
using UnityEngine.UI;

public class MenuDragSR : MonoBehaviour
{	
		Animator animator;
		Animator animator2;
		Animator animator3;
		public	GameObject	animObj1;
		public	GameObject	animObj2;
		/// <summary>
		/// Static, so every MenuDragSR instance shares one direction; if no case in leftMove
		/// matches, the values from the last call are kept.
		/// </summary>
		public	static bool isLeft;
		public	static bool isRight;
		public	GameObject helptext1;
		public	GameObject helptext2;
		/// <summary>
		/// One timer shared by both help-text checks; an object is named either CARBLUE or
		/// CARYELLOW, so only one check runs per instance.
		/// </summary>
		float counter;

		void Awake ()
		{		
				isLeft = false;
				isRight = false;
		}		

		void Start ()
		{		

				animator = gameObject.GetComponent <Animator> ();
				animator2 = animObj1.GetComponent <Animator> ();
				animator3 = animObj2.GetComponent <Animator> ();
		}		
		// Update is called once per frame		
		void Update ()
		{	
		}			
		void LateUpdate ()
		{
				if (helptext1 != null && helptext1.activeSelf && gameObject.name == "CARBLUE") {
						counter += Time.deltaTime;
						// The timer is reset only here, so if the text is hidden early by the
						// check below, the timer resumes from its old value the next time the text
						// shows.
						if (counter >= 2) {
								counter = 0;
								helptext1.SetActive (false);
						}
				}	

				if (helptext2 != null && helptext2.activeSelf && gameObject.name == "CARYELLOW") {
						counter += Time.deltaTime;
						if (counter >= 2) {
								counter = 0;
								helptext2.SetActive (false);
						}
				}	
		  
		  
				// Hides the text at once when this item has left sibling index 2, even before the
				// 2 seconds pass.
				if (helptext1 != null && helptext1.activeSelf && gameObject.name == "CARBLUE" && gameObject.transform.GetSiblingIndex () != 2) {
		
						helptext1.SetActive (false);
		
				}	

				if (helptext2 != null && helptext2.activeSelf && gameObject.name == "CARYELLOW" && gameObject.transform.GetSiblingIndex () != 2) {
		
						helptext2.SetActive (false);
		
				}
		}	
		/// <summary>
		/// Only the first item found at index 2 is moved, checked in the order this, animObj1,
		/// animObj2; moving it to 0 shifts the siblings that were before it up by one.
		/// </summary>
		public void onAnimComp ()
		{
				if (gameObject.transform.GetSiblingIndex () == 2) {
						gameObject.transform.SetSiblingIndex (0);
					
				} else if (animObj1.transform.GetSiblingIndex () == 2) {
						animObj1.transform.SetSiblingIndex (0);
					
				} else if (animObj2.transform.GetSiblingIndex () == 2) {
						animObj2.transform.SetSiblingIndex (0);
				}
		}
		public void leftMove ()
		{
				if (gameObject.transform.GetSiblingIndex () != 2) {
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
						if (isLeft)
						{
								// Left gives this item Button1 and the others Button at index 2 or
								// Button2 at index 0; an item at index 1 keeps its controller.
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
						animator.enabled = true;
						animator2.enabled = true;
						animator3.enabled = true;
				} else { 
		
						// The front item, once its "BScore" is reached, loads scene 2 and records
						// the bike type that ChangeMaterials and ChangeLeveCars read next scene.
						if (gameObject.name == "CARRED") { 
								LoadingScreen46.show (); 
								SwipeSimpleCS.bikeType = 1;
								Application.LoadLevel (2); 

						} else if (gameObject.name == "CARBLUE" && PlayerPrefs.GetFloat("BScore")>=200) {
								// A missing "BScore" reads as 0, so on a fresh save only CARRED
								// passes; CARBLUE needs 200 and CARYELLOW 500.
								LoadingScreen46.show (); 
								SwipeSimpleCS.bikeType = 2;
								Application.LoadLevel (2); 
					
						} else if (gameObject.name == "CARYELLOW" && PlayerPrefs.GetFloat("BScore")>=500) {
								LoadingScreen46.show (); 
								SwipeSimpleCS.bikeType = 3;
								Application.LoadLevel (2);  
						}else if (gameObject.name == "CARBLUE" && PlayerPrefs.GetFloat("BScore")<200) { 
							// Showing one help text hides the other, so only one is visible at a
							// time; LateUpdate then times it out.
							helptext1.SetActive(true);
							helptext2.SetActive(false);
						} else if (gameObject.name == "CARYELLOW" && PlayerPrefs.GetFloat("BScore")<500) { 
							helptext2.SetActive(true);
							helptext1.SetActive(false);
						}

				}
		}
}
