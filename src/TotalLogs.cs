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

    Text logsText;
    // Use this for initialization
    void Start()
    {
        logsText = gameObject.GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        logsText.text = currentlog + " left";
    }
}
