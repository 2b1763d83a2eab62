/*
 * Writes the goal time on both the pause and result labels for the loaded scene, matching the
 * minute limits OnStarCompt checks for scenes 3 to 12. Both labels get the same string. In scenes
 * 13 to 17, or any other scene, no branch matches and the labels keep their inspector text.
 */
using UnityEngine;
using UnityEngine.UI;

public class SetGoalSR : MonoBehaviour
{
    /// <summary>
    /// Both fields must be assigned in the inspector, because each matched branch writes to both.
    /// </summary>
    public Text pauseGtime;
    public Text showGtime;
    // Use this for initialization
    void Start()
    {
        // Scene 3 has a one-minute goal; scenes 4, 5, 6 and 10 have two minutes; scenes 7, 8, 9,
        // 11 and 12 have three.
        if (Application.loadedLevel == 3)
        {
            pauseGtime.text = "  - 01:00";
            showGtime.text = "  - 01:00";

        }
        else if(Application.loadedLevel == 4)
        {

            pauseGtime.text = "  - 02:00";
            showGtime.text = "  - 02:00";
        }
        else if (Application.loadedLevel == 5)
        {

            pauseGtime.text = "  - 02:00";
            showGtime.text = "  - 02:00";
        }
        else if (Application.loadedLevel == 6)
        {

            pauseGtime.text = "  - 02:00";
            showGtime.text = "  - 02:00";
        }
        else if (Application.loadedLevel == 7)
        {

            pauseGtime.text = "  - 03:00";
            showGtime.text = "  - 03:00";
        }
        else if (Application.loadedLevel == 8)
        {

            pauseGtime.text = "  - 03:00";
            showGtime.text = "  - 03:00";
        }
        else if (Application.loadedLevel == 9)
        {

            pauseGtime.text = "  - 03:00";
            showGtime.text = "  - 03:00";
        }
        else if (Application.loadedLevel == 10)
        {

            pauseGtime.text = "  - 02:00";
            showGtime.text = "  - 02:00";
        }
        else if (Application.loadedLevel == 11)
        {

            pauseGtime.text = "  - 03:00";
            showGtime.text = "  - 03:00";
        }
        else if (Application.loadedLevel == 12)
        {

            pauseGtime.text = "  - 03:00";
            showGtime.text = "  - 03:00";
        }
    }


    // Update is called once per frame
    void Update()
    {
        
    }
}
