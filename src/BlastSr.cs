/*
 * Any trigger contact fails the level: it sets the static isLevelFailed and disables the
 * BikeControl found in Start, then Update waits 1.4 seconds before enabling the GamePageSR's
 * Animator and pausing all audio.
 */
using UnityEngine;
using Globals;
using UnityEngine.UI;

public class BlastSr : MonoBehaviour
{
	public GamePageSR levFailedObj;
	/// <summary>
	/// Static so other scripts can read it; TargetSr.Awake clears it.
	/// </summary>
	public static bool isLevelFailed;
	public BikeControl playerObj;
	float reloadvalue;

	// Use this for initialization
	void Awake ()
	{
	
	}

	void Start ()
	{
		playerObj = FindObjectOfType (typeof(BikeControl)) as BikeControl;
		levFailedObj = FindObjectOfType (typeof(GamePageSR)) as GamePageSR;
	}
	
	// Update is called once per frame
	void Update ()
	{
	
		if (isLevelFailed) {
			reloadvalue += Time.deltaTime;
			if (reloadvalue > 1.4f && levFailedObj != null) {
				levFailedObj.GetComponent<Animator> ().enabled = true;
				AudioListener.pause = true;
			}
		}
	}
	//-----------trigger event----///

	void OnTriggerEnter (Collider other)
	{
				isLevelFailed = true;
			playerObj.enabled = false;
	}
}
