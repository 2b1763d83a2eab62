/*
 * Recycles fixed groups of AI traffic cars around the player. Every LateUpdate it collects the
 * active objects tagged "AI". While any exist, it moves cars that fell below y = 0 and switches
 * off each car more than 20 units ahead of the player on z, except while Dashboad.isGameOver is
 * true. When no tagged object is active, it places one of the three car arrays held by the
 * AllVehiclesSr found in Start behind the player, turns them to face 180 degrees and switches them
 * on, taking the arrays in the order 1, 2, 3 and then back to 1. Nothing happens while playerObj
 * is null.
 */
using UnityEngine;

public class SpamVehicle : MonoBehaviour {

	/// <summary>
	/// Reference point for every distance in this class. It is assigned from outside, and
	/// LateUpdate does nothing at all while it is null.
	/// </summary>
	public Transform playerObj;
	bool isSet1 = false;
	/// <summary>
	/// Picks the group that spawns next: 0 picks spawm1, 1 picks spawm2 and any other value picks
	/// spawm3. Each spawn advances it, so the groups come in the cycle 1, 2, 3, 1.
	/// </summary>
	int counter = 0;
	/// <summary>
	/// Source of the vehicle1, vehicle2 and vehicle3 arrays that the spawn methods reposition and
	/// reactivate.
	/// </summary>
	AllVehiclesSr allVechle;
	// Use this for initialization
	void Start () {
		
		// Looked up only once. An AllVehiclesSr must therefore exist in the scene when this
		// component starts, because every spawn method dereferences it.
		allVechle=GameObject.FindObjectOfType<AllVehiclesSr>();
	}
	
	void LateUpdate () {
		// Unity's tag search returns only active objects, so cars switched off below stop
		// counting. An empty result is what lets the else branch spawn the next group.
		GameObject[] AI = GameObject.FindGameObjectsWithTag("AI"); 
		if(AI.Length>0 && playerObj!=null)
		{
			foreach (GameObject obj in AI) {
				// A car that has dropped below y = 0 is moved to x = 50, 21 units ahead of the
				// player, so the next check can switch it off.
				if(obj.transform.position.y<0f)
				{
					obj.transform.position=new Vector3(50f,obj.transform.position.y,playerObj.position.z+21f);
				}
				// Only cars with a larger z than the player are candidates, so the difference
				// inside is always positive.
				if(obj.transform.position.z>playerObj.position.z)
				{
					// Example: with the player at z = 100, a car at z = 125 is 25 ahead and is
					// switched off, while one at z = 115 stays. While isGameOver is true no car is
					// switched off, so the search never comes back empty and no new group spawns.
					if(Mathf.Abs(obj.transform.position.z-playerObj.position.z)>20f && Dashboad.isGameOver==false)
					{
						obj.SetActive(false);
					}
				}
			}
		}
		else if(AI.Length==0 && playerObj!=null)
		{
			// A group spawns only in a frame with no active AI-tagged object. The next group
			// therefore waits until every tagged car has been switched off again.
			if(counter==0)
			{
				spawm1();
				counter=1;
			}else if(counter==1)
			{
				spawm2();
				counter=2;
			}else
			{
				spawm3();
				counter=0;	
			}
		}
	}

	/// <summary>
	/// Places the ten cars of vehicle1 from 200 to 560 units behind the player's z, in 40-unit
	/// steps, with x cycling through 55, 45, 48 and 52. Each car keeps its own y. Example: with the
	/// player at z = 1000, vehicle1[0] goes to (55, y, 800) and vehicle1[9] to (45, y, 440).
	/// Indices 0 to 9 are written directly, so vehicle1 needs at least ten entries.
	/// </summary>
	public void spawm1()
	{
		allVechle.vehicle1[0].transform.position=new Vector3(55f,allVechle.vehicle1[0].transform.position.y,playerObj.position.z-200f);
		allVechle.vehicle1[1].transform.position=new Vector3(45f,allVechle.vehicle1[1].transform.position.y,playerObj.position.z-240f);
		allVechle.vehicle1[2].transform.position=new Vector3(48f,allVechle.vehicle1[2].transform.position.y,playerObj.position.z-280f);
		allVechle.vehicle1[3].transform.position=new Vector3(52f,allVechle.vehicle1[3].transform.position.y,playerObj.position.z-320f);
		allVechle.vehicle1[4].transform.position=new Vector3(55f,allVechle.vehicle1[4].transform.position.y,playerObj.position.z-360f);
		allVechle.vehicle1[5].transform.position=new Vector3(45f,allVechle.vehicle1[5].transform.position.y,playerObj.position.z-400f);
		allVechle.vehicle1[6].transform.position=new Vector3(48f,allVechle.vehicle1[6].transform.position.y,playerObj.position.z-440f);
		allVechle.vehicle1[7].transform.position=new Vector3(52f,allVechle.vehicle1[7].transform.position.y,playerObj.position.z-480f);
		allVechle.vehicle1[8].transform.position=new Vector3(55f,allVechle.vehicle1[8].transform.position.y,playerObj.position.z-520f);
		allVechle.vehicle1[9].transform.position=new Vector3(45f,allVechle.vehicle1[9].transform.position.y,playerObj.position.z-560f);
		
		// Both loops run over the full array length, so any entries past index 9 are turned and
		// activated at their old position. Every car gets a 180-degree yaw, whatever rotation it
		// had before.
		for (int i = 0; i < allVechle.vehicle1.Length; i++) 
		{
			allVechle.vehicle1[i].transform.rotation=Quaternion.Euler(0.0f,180.0f,0.0f);
		}
		
		for (int i = 0; i < allVechle.vehicle1.Length; i++) 
		{
			allVechle.vehicle1[i].SetActive(true);
		}
	}
	
	/// <summary>
	/// Places the 22 cars of vehicle2 from 200 to 930 units behind the player, with x between 45
	/// and 55. Indices 0 and 1 share z - 200, and the array order does not follow distance; for
	/// example, index 9 at z - 460 is nearer than index 8 at z - 480. Indices 0 to 21 are written
	/// directly, so vehicle2 needs at least 22 entries.
	/// </summary>
	public void spawm2()
	{
		allVechle.vehicle2[0].transform.position=new Vector3(55f,allVechle.vehicle2[0].transform.position.y,playerObj.position.z-200f);
		allVechle.vehicle2[1].transform.position=new Vector3(45f,allVechle.vehicle2[1].transform.position.y,playerObj.position.z-200f);
		allVechle.vehicle2[2].transform.position=new Vector3(48f,allVechle.vehicle2[2].transform.position.y,playerObj.position.z-260f);
		allVechle.vehicle2[3].transform.position=new Vector3(52f,allVechle.vehicle2[3].transform.position.y,playerObj.position.z-300f);
		allVechle.vehicle2[4].transform.position=new Vector3(55f,allVechle.vehicle2[4].transform.position.y,playerObj.position.z-340f);
		allVechle.vehicle2[5].transform.position=new Vector3(45f,allVechle.vehicle2[5].transform.position.y,playerObj.position.z-350f);
		allVechle.vehicle2[6].transform.position=new Vector3(48f,allVechle.vehicle2[6].transform.position.y,playerObj.position.z-390f);
		allVechle.vehicle2[7].transform.position=new Vector3(52f,allVechle.vehicle2[7].transform.position.y,playerObj.position.z-430f);
		allVechle.vehicle2[8].transform.position=new Vector3(55f,allVechle.vehicle2[8].transform.position.y,playerObj.position.z-480f);
		allVechle.vehicle2[9].transform.position=new Vector3(45f,allVechle.vehicle2[9].transform.position.y,playerObj.position.z-460f);
		allVechle.vehicle2[10].transform.position=new Vector3(55f,allVechle.vehicle2[10].transform.position.y,playerObj.position.z-520f);
		allVechle.vehicle2[11].transform.position=new Vector3(45f,allVechle.vehicle2[11].transform.position.y,playerObj.position.z-530f);
		allVechle.vehicle2[12].transform.position=new Vector3(48f,allVechle.vehicle2[12].transform.position.y,playerObj.position.z-580f);
		allVechle.vehicle2[13].transform.position=new Vector3(52f,allVechle.vehicle2[13].transform.position.y,playerObj.position.z-620f);
		allVechle.vehicle2[14].transform.position=new Vector3(55f,allVechle.vehicle2[14].transform.position.y,playerObj.position.z-660f);
		allVechle.vehicle2[15].transform.position=new Vector3(45f,allVechle.vehicle2[15].transform.position.y,playerObj.position.z-670f);
		allVechle.vehicle2[16].transform.position=new Vector3(48f,allVechle.vehicle2[16].transform.position.y,playerObj.position.z-720f);
		allVechle.vehicle2[17].transform.position=new Vector3(52f,allVechle.vehicle2[17].transform.position.y,playerObj.position.z-770f);
		allVechle.vehicle2[18].transform.position=new Vector3(55f,allVechle.vehicle2[18].transform.position.y,playerObj.position.z-820f);
		allVechle.vehicle2[19].transform.position=new Vector3(45f,allVechle.vehicle2[19].transform.position.y,playerObj.position.z-840f);
		allVechle.vehicle2[20].transform.position=new Vector3(48f,allVechle.vehicle2[20].transform.position.y,playerObj.position.z-890f);
		allVechle.vehicle2[21].transform.position=new Vector3(52f,allVechle.vehicle2[21].transform.position.y,playerObj.position.z-930f);
		
		// As in spawm1, rotation and activation cover the whole array, including any entries
		// beyond the 22 placed above.
		for (int i = 0; i < allVechle.vehicle2.Length; i++) 
		{
			allVechle.vehicle2[i].transform.rotation=Quaternion.Euler(0.0f,180.0f,0.0f);
		}
		
		for (int i = 0; i < allVechle.vehicle2.Length; i++) 
		{
			allVechle.vehicle2[i].SetActive(true);
		}
	}

	/// <summary>
	/// The largest group: 36 cars from 200 to 1440 units behind the player. Pairs 0 and 1 (at z -
	/// 200) and 22 and 23 (at z - 950) sit side by side at x 55 and 45. Indices 0 to 35 are written
	/// directly, so vehicle3 needs at least 36 entries.
	/// </summary>
	public void spawm3()
	{
		allVechle.vehicle3[0].transform.position=new Vector3(55f,allVechle.vehicle3[0].transform.position.y,playerObj.position.z-200f);
		allVechle.vehicle3[1].transform.position=new Vector3(45f,allVechle.vehicle3[1].transform.position.y,playerObj.position.z-200f);
		allVechle.vehicle3[2].transform.position=new Vector3(48f,allVechle.vehicle3[2].transform.position.y,playerObj.position.z-260f);
		allVechle.vehicle3[3].transform.position=new Vector3(52f,allVechle.vehicle3[3].transform.position.y,playerObj.position.z-300f);
		allVechle.vehicle3[4].transform.position=new Vector3(55f,allVechle.vehicle3[4].transform.position.y,playerObj.position.z-340f);
		allVechle.vehicle3[5].transform.position=new Vector3(45f,allVechle.vehicle3[5].transform.position.y,playerObj.position.z-350f);
		allVechle.vehicle3[6].transform.position=new Vector3(48f,allVechle.vehicle3[6].transform.position.y,playerObj.position.z-390f);
		allVechle.vehicle3[7].transform.position=new Vector3(52f,allVechle.vehicle3[7].transform.position.y,playerObj.position.z-430f);
		allVechle.vehicle3[8].transform.position=new Vector3(55f,allVechle.vehicle3[8].transform.position.y,playerObj.position.z-480f);
		allVechle.vehicle3[9].transform.position=new Vector3(45f,allVechle.vehicle3[9].transform.position.y,playerObj.position.z-460f);
		allVechle.vehicle3[10].transform.position=new Vector3(55f,allVechle.vehicle3[10].transform.position.y,playerObj.position.z-520f);
		allVechle.vehicle3[11].transform.position=new Vector3(45f,allVechle.vehicle3[11].transform.position.y,playerObj.position.z-530f);
		allVechle.vehicle3[12].transform.position=new Vector3(48f,allVechle.vehicle3[12].transform.position.y,playerObj.position.z-580f);
		allVechle.vehicle3[13].transform.position=new Vector3(52f,allVechle.vehicle3[13].transform.position.y,playerObj.position.z-620f);
		allVechle.vehicle3[14].transform.position=new Vector3(55f,allVechle.vehicle3[14].transform.position.y,playerObj.position.z-660f);
		allVechle.vehicle3[15].transform.position=new Vector3(45f,allVechle.vehicle3[15].transform.position.y,playerObj.position.z-670f);
		allVechle.vehicle3[16].transform.position=new Vector3(48f,allVechle.vehicle3[16].transform.position.y,playerObj.position.z-720f);
		allVechle.vehicle3[17].transform.position=new Vector3(52f,allVechle.vehicle3[17].transform.position.y,playerObj.position.z-770f);
		allVechle.vehicle3[18].transform.position=new Vector3(55f,allVechle.vehicle3[18].transform.position.y,playerObj.position.z-820f);
		allVechle.vehicle3[19].transform.position=new Vector3(45f,allVechle.vehicle3[19].transform.position.y,playerObj.position.z-840f);
		allVechle.vehicle3[20].transform.position=new Vector3(55f,allVechle.vehicle3[20].transform.position.y,playerObj.position.z-890f);
		allVechle.vehicle3[21].transform.position=new Vector3(45f,allVechle.vehicle3[21].transform.position.y,playerObj.position.z-910f);
		allVechle.vehicle3[22].transform.position=new Vector3(55f,allVechle.vehicle3[22].transform.position.y,playerObj.position.z-950f);
		allVechle.vehicle3[23].transform.position=new Vector3(45f,allVechle.vehicle3[23].transform.position.y,playerObj.position.z-950f);
		allVechle.vehicle3[24].transform.position=new Vector3(48f,allVechle.vehicle3[24].transform.position.y,playerObj.position.z-990f);
		allVechle.vehicle3[25].transform.position=new Vector3(52f,allVechle.vehicle3[25].transform.position.y,playerObj.position.z-1000f);
		allVechle.vehicle3[26].transform.position=new Vector3(55f,allVechle.vehicle3[26].transform.position.y,playerObj.position.z-1050f);
		allVechle.vehicle3[27].transform.position=new Vector3(45f,allVechle.vehicle3[27].transform.position.y,playerObj.position.z-1080f);
		allVechle.vehicle3[28].transform.position=new Vector3(48f,allVechle.vehicle3[28].transform.position.y,playerObj.position.z-1130f);
		allVechle.vehicle3[29].transform.position=new Vector3(52f,allVechle.vehicle3[29].transform.position.y,playerObj.position.z-1180f);
		allVechle.vehicle3[30].transform.position=new Vector3(55f,allVechle.vehicle3[30].transform.position.y,playerObj.position.z-1220f);
		allVechle.vehicle3[31].transform.position=new Vector3(45f,allVechle.vehicle3[31].transform.position.y,playerObj.position.z-1250f);
		allVechle.vehicle3[32].transform.position=new Vector3(52f,allVechle.vehicle3[32].transform.position.y,playerObj.position.z-1290f);
		allVechle.vehicle3[33].transform.position=new Vector3(48f,allVechle.vehicle3[33].transform.position.y,playerObj.position.z-1340f);
		allVechle.vehicle3[34].transform.position=new Vector3(52f,allVechle.vehicle3[34].transform.position.y,playerObj.position.z-1390f);
		allVechle.vehicle3[35].transform.position=new Vector3(45f,allVechle.vehicle3[35].transform.position.y,playerObj.position.z-1440f);
		
		for (int i = 0; i < allVechle.vehicle3.Length; i++) 
		{
			allVechle.vehicle3[i].transform.rotation=Quaternion.Euler(0.0f,180.0f,0.0f);
		}
		
		// Example: with the player at z = 1000, the farthest car, vehicle3[35], is now active at
		// (45, y, -440).
		for (int i = 0; i < allVechle.vehicle3.Length; i++) 
		{
			allVechle.vehicle3[i].SetActive(true);
		}
	}
}
