using UnityEngine;

/// <summary>
/// Registers the first and last touch per touch and sorts a release into horizontal, vertical or
/// tap; no branch acts yet.
/// </summary>
public class SwipeControl : MonoBehaviour 
{
	private Vector3 fp;   //First touch position
	private Vector3 lp;   //Last touch position
	public float dragDistance;  //minimum distance for a swipe to be registered

	
	void Update()
	{
		foreach(Touch touch in Input.touches)
		{
			if (touch.phase == TouchPhase.Began)
			{
				fp = touch.position;
				lp = touch.position;
			}
			if (touch.phase == TouchPhase.Moved)
			{
				lp = touch.position;
			}
			if (touch.phase == TouchPhase.Ended)
			{
				// Any axis over dragDistance counts as a drag; the larger axis decides direction.
				if (Mathf.Abs(lp.x - fp.x) > dragDistance || Mathf.Abs(lp.y-fp.y) > dragDistance)
				{//It's a drag
					if(Mathf.Abs(lp.x-fp.x)>Mathf.Abs(lp.y-fp.y))
						
					//If the horizontal movement is greater than the vertical movement...
				{
						if(lp.x > fp.x)  
							{
							//If the movement was to the right...
							}
								
		
						else 	
						{
							//Else, it was a left move...
							}
					}
					else
					{
						//It's a vertical move
						if(lp.y>fp.y)  //If the movement was up..
						{
						}
						
					}
				}
				else
				{
					//It's a tap as the drag distance is less than dragDistance
				}
			}
		}   
	}
}
