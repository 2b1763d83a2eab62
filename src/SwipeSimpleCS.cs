using UnityEngine;

/// <summary>
/// Vehicle picker. Children 0, 1 and 2 of "VehiclePanel" are the buttons, and child 2 is the one
/// that gets selected.
/// </summary>
public class SwipeSimpleCS : MonoBehaviour {

	private Vector2 fp;   //first finger position
	private Vector2 lp;   //last finger position
	Animator animator;
	Animator animator2;
	Animator animator3;
	Transform firstChild;
	Transform secondChild;
	Transform thirdChild;
	public GameObject helptext1,helptext2;
	float counter=0.0f;
	/// <summary>
	/// bikeType is static, so the choice is still set after the scene change. Start sets it back to
	/// 0 each time this menu loads.
	/// </summary>
	public static int bikeType;

	void Start()
	{
		firstChild = GameObject.Find("VehiclePanel").transform.GetChild (0);
		secondChild = GameObject.Find("VehiclePanel").transform.GetChild (1);
		thirdChild = GameObject.Find ("VehiclePanel").transform.GetChild (2);
		animator = firstChild.GetComponent<Animator> ();
		animator2 = secondChild.GetComponent<Animator> ();
		animator3 = thirdChild.GetComponent<Animator> ();
		bikeType = 0;
	}
	
	
	void Update() {
		
		foreach (Touch touch in Input.touches) {
			if (touch.phase == TouchPhase.Began) {
				fp = touch.position;
				lp = touch.position;
			}
			if (touch.phase == TouchPhase.Moved) {
				lp = touch.position;
			}
			if (touch.phase == TouchPhase.Ended) {  //touch has ended
				if (fp.x - lp.x > 80) {
					rightSwipe();  //call for right swipe
				}
				else if (fp.x - lp.x < -80) {
					leftSwipe();  //call for left swipe
				}
				else if (fp.y - lp.y < -80) {
					//  swipe from top to bottom (corner coordinate start from top-left)
				}
				
			}
		}
		
	}
	
	/// <summary>
	/// Only swaps each button's animator controller to play the move. The buttons themselves are
	/// not reordered here.
	/// </summary>
	public void leftSwipe()  //Call method when swipe from left to right.
	{
		firstChild = GameObject.Find("VehiclePanel").transform.GetChild (0);
		secondChild = GameObject.Find("VehiclePanel").transform.GetChild (1);
		thirdChild = GameObject.Find ("VehiclePanel").transform.GetChild (2);


		firstChild.GetComponent<Animator>().runtimeAnimatorController = Resources.Load("Button2") as RuntimeAnimatorController;
		secondChild.GetComponent<Animator>().runtimeAnimatorController = Resources.Load("Button1") as RuntimeAnimatorController;
		thirdChild.GetComponent<Animator>().runtimeAnimatorController = Resources.Load("Button") as RuntimeAnimatorController;
		animator.enabled = true;
		animator2.enabled = true;
		animator3.enabled = true;
	}
	
	public void rightSwipe()  //Call method when swipe from right to left.
	{
		firstChild = GameObject.Find("VehiclePanel").transform.GetChild (0);
		secondChild = GameObject.Find("VehiclePanel").transform.GetChild (1);
		thirdChild = GameObject.Find ("VehiclePanel").transform.GetChild (2);
		
		firstChild.GetComponent<Animator>().runtimeAnimatorController = Resources.Load("Button5") as RuntimeAnimatorController;
		secondChild.GetComponent<Animator>().runtimeAnimatorController = Resources.Load("Button4") as RuntimeAnimatorController;
		thirdChild.GetComponent<Animator>().runtimeAnimatorController = Resources.Load("Button3") as RuntimeAnimatorController;
		animator.enabled = true;
		animator2.enabled = true;
		animator3.enabled = true;
	}
	
	/// <summary>
	/// CARRED, CARBLUE and CARYELLOW set bikeType to 1, 2 and 3 and load scene 2; CARBLUE needs a
	/// "BScore" of 200 and CARYELLOW 500, and below that shows its help text instead.
	/// </summary>
	public void LoadGame()
	{
		thirdChild = GameObject.Find ("VehiclePanel").transform.GetChild (2);
		if(thirdChild.name=="CARRED")
		{
			LoadingScreen46.show();
			bikeType = 1;
			Application.LoadLevel (2);
		}else if(thirdChild.name=="CARBLUE" && PlayerPrefs.GetFloat("BScore")>=200)
		{
			LoadingScreen46.show();
			bikeType = 2;
			Application.LoadLevel (2);
		}else if(thirdChild.name=="CARYELLOW" && PlayerPrefs.GetFloat("BScore")>=500)
		{
			LoadingScreen46.show();
			bikeType = 3;
			Application.LoadLevel (2);
		}else if(thirdChild.name=="CARBLUE" && PlayerPrefs.GetFloat("BScore")<200){
			helptext1.SetActive(true);
			helptext2.SetActive(false);
		}else if(thirdChild.name=="CARYELLOW" && PlayerPrefs.GetFloat("BScore")<500)
		{
			helptext2.SetActive(true);
			helptext1.SetActive(false);
		}
		
	}

}
