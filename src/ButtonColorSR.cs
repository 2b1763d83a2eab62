using UnityEngine;
using UnityEngine.UI;
using Globals;

public class ButtonColorSR : MonoBehaviour
{
		Image image;

		// Use this for initialization
		void Start ()
		{
				// Starts fully transparent; the highlight methods only change alpha and keep the
				// existing colour.
				image = GetComponent <Image> ();
				Color c = image.color;
				c.a = 0.0f;
				image.color = c;
		}
	
		// Update is called once per frame
		void Update ()
		{
	
		}
		public void setcolorBtn ()
		{
				Color c = image.color;
				// Half alpha marks the pressed or highlighted state.
				c.a = 0.5f;
				image.color = c;
		}
		public void DesetcolorBtn ()
		{
				Color c = image.color;
				c.a = 0.0f;
				image.color = c;
		}
}
