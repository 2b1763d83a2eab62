using UnityEngine;

/// <summary>
/// The object this is attached to is kept alive across scene loads.
/// </summary>
public class TerrrainSR : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		DontDestroyOnLoad(this);
	}
	  
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	}
}
