/*
 * Has no behaviour; both Unity callbacks are empty, so attaching it changes nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class Timetaken : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
    }
    // Update is called once per frame
    void Update()
    {
    }
}
