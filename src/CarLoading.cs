/*
 * Runs the vehicle selection screen. Awake stops the main camera's music when game sound is on and
 * sets the home-page and GoalSR flags. Start unlocks sprites by best score, and Escape returns to
 * scene 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class CarLoading : MonoBehaviour
{
    public Button carBlue;
    public Button carYello;
    public Sprite[] bikes;

    // Use this for initialization
    void Awake()
    {
        if(SoundManager.isGameSound)
        {
            GameObject.FindGameObjectWithTag("MainCamera").GetComponent<AudioSource>().Stop();
        }

        homebuttonscripts.isHomepage = true;
          GoalSR.isGoalShow = true;
    }
    void Start()
    {
  
        // Above a BScore of 200, carBlue gets bikes[0]; above 500, carYello also gets bikes[1]. A
        // score of 350 changes only carBlue.
        if (PlayerPrefs.GetFloat("BScore") > 200)
        {
            carBlue.image.sprite = bikes[0];
        }
        if (PlayerPrefs.GetFloat("BScore") > 500)
        {
            carYello.image.sprite = bikes[1];
        }
    }
    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyUp("escape"))
        {
            Application.LoadLevel(0);
        }
    }
    public void LoadLev(int index)
    {
        Time.timeScale = 1;
        Dashboad.isGameOver = false;
        Application.LoadLevel(index);
        
    }
}
