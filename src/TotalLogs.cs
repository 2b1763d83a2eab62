/*
 * Shows the static currentlog count as "N left" on this object's Text, so 3 becomes "3 left",
 * rewritten every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class TotalLogs : MonoBehaviour
{
    public int totallogs = 0;
    public static int currentlog = 0;

    Text logs1;
    // Use this for initialization
    void Start()
    {
        logs1 = gameObject.GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        logs1.text = currentlog + " left";
    }
}
