/*
 * Only holds five GameObject arrays set in the inspector; the class has no logic and reads none of
 * them.
 */
using UnityEngine;

public class AllVehiclesSr : MonoBehaviour
{
    public GameObject[] vehicle1;
    public GameObject[] vehicle2;
    public GameObject[] vehicle3;
    public GameObject[] vehicle4;
    public GameObject[] vehicle5;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }
}
