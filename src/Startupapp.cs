/*
 * Callbacks that hand over between UI objects: each onStar handler activates newxtcounterObj and
 * deactivates this object. onGOCompt only deactivates this object and clears the static
 * isStartupShow, which menuSr.Start sets to true.
 */
using UnityEngine;

public class Startupapp : MonoBehaviour
{
		public static bool isStartupShow;
		public GameObject newxtcounterObj;

		// Use this for initialization
		void Start ()
		{
			
		
		
		}
	
		// Update is called once per frame
		void Update ()
		{
	
		}
		public void onStar3Compt ()
		{
				newxtcounterObj.SetActive (true);
				
				gameObject.SetActive (false);
		}

		public void onStar2Compt ()
		{
				newxtcounterObj.SetActive (true);
				gameObject.SetActive (false);
		}

		public void onStar1Compt ()
		{
				newxtcounterObj.SetActive (true);

				gameObject.SetActive (false);
		}

		public void onGOCompt ()
		{
				isStartupShow = false;
				gameObject.SetActive (false);
		}
}
