/*
 * Awake resets the shared round flags; after that, any trigger contact marks the level complete
 * unless BlastSr has already flagged failure, so a failure that comes first blocks completion.
 */
using UnityEngine;
using Globals;

public class TargetSr : MonoBehaviour
{
	public static bool istragetreached = false;		

		void Awake ()
	{
		istragetreached = false;
		Destination.isLevelComplete = false;
		BlastSr.isLevelFailed = false;
	}

	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	void OnTriggerEnter (Collider other)
	{
		print ("in kenamatic state" + istragetreached);
		if (!BlastSr.isLevelFailed) {
			Destination.isLevelComplete = true;
			istragetreached = true;
			}

}
						}
