/*
 * Sets this object's Text to the stage number, which is the scene build index plus one, so scene 3
 * shows "Stage 4". The object named Levcompt also gets " Completed" added.
 */
using UnityEngine;
using UnityEngine.UI;

public class SetTextSR : MonoBehaviour
{
    Text stageText;

    // Use this for initialization
    void Start()
    {
        stageText = gameObject.GetComponent<Text>();
        if (gameObject.name == "Levcompt")
        {
            stageText.text = "Stage " + (Application.loadedLevel +1 ) + " Completed";
        }
        else
        {
            stageText.text = "Stage " + (Application.loadedLevel + 1);
        }
    }
    // Update is called once per frame
    void Update()
    {
    
    }
}
