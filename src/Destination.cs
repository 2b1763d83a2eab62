using UnityEngine;

public class Destination : MonoBehaviour 
{
	public GameObject levComObj;
	/// <summary>
	/// Set by TargetSr or by this trigger; Update then waits 3.2 seconds before showing the
	/// complete screen.
	/// </summary>
	public static bool isLevelComplete ;
	float counter;
	void Start () 
		{
				counter=0;
		}
		void Update () 
		{
				if (isLevelComplete && !BlastSr.isLevelFailed) {
						counter+=Time.deltaTime;
						if(counter>3.2f && (levComObj == null || !levComObj.activeSelf))
						{
								isLevelComplete = true;
				
								if (levComObj != null) {
										levComObj.SetActive (true);
										AudioListener.pause = true;
					
										// Saves the next scene's build index unless a higher one
										// is saved, so progress is tied to the order of scenes.
										PlayerPrefs.SetInt ("LevNo", Mathf.Max (PlayerPrefs.GetInt ("LevNo"), Application.loadedLevel + 1));
										ChangeLeveCars.isChangeUI = false;
								}
						}
				}
	
		}	
		void OnTriggerEnter (Collider other)
		{
		print("in kenamatic state");		
				if (!BlastSr.isLevelFailed) {
						
						// Only colliders that have a parent set the complete flag, show the
						// screen and save.
						if (other.gameObject.transform.parent != null) {
								isLevelComplete = true;
			
								if (levComObj != null && !levComObj.activeSelf) {
										levComObj.SetActive (true);

								} 
			
								PlayerPrefs.SetInt ("LevNo", Mathf.Max (PlayerPrefs.GetInt ("LevNo"), Application.loadedLevel + 1));
								ChangeLeveCars.isChangeUI = false;
						}
				}		
		}
}
