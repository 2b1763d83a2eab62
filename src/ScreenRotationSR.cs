/*
 * Keeps this object across scene loads and, in Start, sets landscape-left, then switches to
 * auto-rotation limited to the two landscape orientations.
 */
using UnityEngine;

public class ScreenRotationSR : MonoBehaviour 
{
	void Awake () 
	{
		DontDestroyOnLoad (gameObject.transform);
	}
	void Start () 
	{
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		Screen.autorotateToLandscapeLeft = true;   
		Screen.autorotateToLandscapeRight = true;
		Screen.autorotateToPortrait = false;
		Screen.autorotateToPortraitUpsideDown = false;
		Screen.orientation =  ScreenOrientation.AutoRotation;
		

	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
