/*
 * Handles the back and exit flow of menu scenes. Escape and BackButton toggle the exitAlert
 * prompt, and the static isHomepage flag records whether it is shown. Without a prompt, Escape
 * loads the scene named in levName.
 */
using UnityEngine;

public class homebuttonscripts : MonoBehaviour
{
    public GameObject exitAlert;
    /// <summary>
    /// Static, so it is shared by every instance and kept across scene loads; CancelMenu clears it
    /// along with the prompt.
    /// </summary>
    public static bool isHomepage = false;
    public string levName;
    // Use this for initialization
    void Awake()
    {
    }
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyUp("escape"))
        {
            if (exitAlert != null && isHomepage == false)
            {
                exitAlert.SetActive(true);
                isHomepage = true;
            }
            else if (exitAlert != null && isHomepage == true)
            {
                exitAlert.SetActive(false);
                isHomepage = false;
            }
            else if (exitAlert == null && levName == "Vehicle")
            {
                Application.LoadLevel(levName);

            }
            else if (exitAlert == null && levName == "Track")
            {
                Application.LoadLevel(levName);
            }
        }
    }
    public void ExitMenuLoad()
    {
        Application.Quit();
    }
    public void CancelMenu()
    {
        if (exitAlert != null)
        {
            exitAlert.SetActive(false);
            isHomepage = false;
        }
    }
    public void LoadLevel(string sceneName)
    {
        // A scene load does not reset Time.timeScale, so a paused game would stay paused without
        // this line.
        Time.timeScale = 1;
        Application.LoadLevel(sceneName);
    }
    public void BackButton()
    {
        if (exitAlert != null && isHomepage == false)
        {
            exitAlert.SetActive(true);
            isHomepage = true;
        }
        else if (exitAlert != null && isHomepage == true)
        {
            exitAlert.SetActive(false);
            isHomepage = false;
        }
    }
}  
