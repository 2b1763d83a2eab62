/*
 * When a MainPlayer-tagged collider enters, a track1 trigger moves trackObj2 to trackObj1's z
 * minus 1610 (with x and y at zero) and activates it; a track2 trigger moves trackObj1 the same
 * way but does not activate it.
 */
using UnityEngine;

public class trackbuild : MonoBehaviour 
{
		public Transform trackObj1;
		public Transform trackObj2; 
				void Start () 
		{
		}
		void Update () 
		{
		}
		void OnTriggerEnter (Collider other)
		{
				if (other.gameObject.tag == "MainPlayer") {

						if (gameObject.tag == "track1") {
								trackObj2.position = new Vector3 (0, 0, trackObj1.transform.position.z - 1610);
								trackObj2.gameObject.SetActive (true);
						} else if (gameObject.tag == "track2") {
								trackObj1.position = new Vector3 (0, 0, trackObj2.transform.position.z - 1610);
				}
		}
		}
}
