/*
 * Paints the level buttons of the VehiclePanel's SwipeLevels with sprites from carsUI.
 * SwipeSimpleCS.bikeType picks a pair of sprites: type 1 uses 0 and 1, type 2 uses 2 and 3, and
 * type 3 uses 4 and 5. The saved "LevNo" value decides where the buttons switch from the first
 * sprite of the pair to the second. Update does the work once and then sets the static isChangeUI;
 * Awake clears that flag and Destination clears it again after a win, so repainting is driven by
 * the flag.
 */
using UnityEngine;
using Globals;
using UnityEngine.UI;

public class ChangeLeveCars : MonoBehaviour 
{
		public Sprite[] carsUI;
		public static bool isChangeUI;
		int LevCount;
		public SwipeLevels AllLevels; 

		void Awake()
		{
				isChangeUI = false;
		}
		void Start () 
		{
				// Read once in Start and cached for Update; a missing key reads as 0.
				LevCount = PlayerPrefs.GetInt ("LevNo");
				AllLevels = GameObject.Find ("VehiclePanel").GetComponent <SwipeLevels> ();
		}
		void Update ()
		{
		  
				if (!isChangeUI) {
						if (LevCount > 0) {
								// With LevCount = 5, buttons 0..3 get the first sprite of the pair
								// and buttons 4 onward get the second.
								for (int j = 0; j < LevCount - 1; j++) {
									
										if (SwipeSimpleCS.bikeType == 1) {
												AllLevels.allLevObjs [j].GetComponent <Button> ().image.sprite = carsUI [0];
										} else if (SwipeSimpleCS.bikeType == 2) {
												AllLevels.allLevObjs [j].GetComponent <Button> ().image.sprite = carsUI [2];
										} else if (SwipeSimpleCS.bikeType == 3) {
												AllLevels.allLevObjs [j].GetComponent <Button> ().image.sprite = carsUI [4];
										}
								}
								// With LevCount = 1 the first loop is skipped and this one starts
								// at 0, so every button gets the second sprite, unlike the
								// LevCount = 0 branch below, which keeps button 0 on the first.
								for (int k = LevCount - 1; k < AllLevels.allLevObjs.Length; k++) {
										
										if (SwipeSimpleCS.bikeType == 1) {
												AllLevels.allLevObjs [k].GetComponent <Button> ().image.sprite = carsUI [1];
										} else if (SwipeSimpleCS.bikeType == 2) {
												AllLevels.allLevObjs [k].GetComponent <Button> ().image.sprite = carsUI [3];
										} else if (SwipeSimpleCS.bikeType == 3) {
												AllLevels.allLevObjs [k].GetComponent <Button> ().image.sprite = carsUI [5];
										}
								}
						} else {
								// No saved progress: only button 0 gets the first sprite of the
								// pair.
								for (int m = 0; m < AllLevels.allLevObjs.Length; m++) {
										if (SwipeSimpleCS.bikeType == 1) {
												if (m == 0) {
														AllLevels.allLevObjs [m].GetComponent <Button> ().image.sprite = carsUI [0];
												} else {
														AllLevels.allLevObjs [m].GetComponent <Button> ().image.sprite = carsUI [1];
												}
										} else if (SwipeSimpleCS.bikeType == 2) {
												if (m == 0) {
														AllLevels.allLevObjs [m].GetComponent <Button> ().image.sprite = carsUI [2];
												} else {
														AllLevels.allLevObjs [m].GetComponent <Button> ().image.sprite = carsUI [3];
												}
										} else if (SwipeSimpleCS.bikeType == 3) {
												if (m == 0) {
														AllLevels.allLevObjs [m].GetComponent <Button> ().image.sprite = carsUI [4];
												} else {
														AllLevels.allLevObjs [m].GetComponent <Button> ().image.sprite = carsUI [5];
												}
										}
								}
						}
						// Set even when bikeType matched none of 1 to 3, in which case no sprite
						// changed.
						isChangeUI = true;
				}
	
		}
}
