using UnityEngine;

/// <summary>
/// Every method body is empty, so attaching this component does nothing.
/// </summary>
public class SplashAdsSr : MonoBehaviour {
	
	
	// Use this for initialization
	void Awake () {
	}
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
}
