/*
 * Awards the second and third stars on a finished stage when the time in ScoreManager.MinTaken and
 * SecTaken is within that stage's minute limit. Start finds the Star2 and Star3 objects by name
 * and hides them, and the two complision methods, called from outside, forward to StarCounter1 and
 * StarCounter2. Each counter picks the limit from the build index of the loaded scene, then sets
 * an Animator flag, stores a star count in PlayerPrefs and shows the star. Scenes 3 to 17 map to
 * keys Lev1 to Lev15; in any other scene nothing is awarded.
 */
using UnityEngine;
using DG.Tweening;

public class OnStarCompt : MonoBehaviour
{
    /// <summary>
    /// Receives the IsStar2 and IsStar3 flags that the counters set when a time check passes.
    /// </summary>
    Animator animator;
    /// <summary>
    /// Found by name in Start and hidden until StarCounter1 awards it; it must be active when Start
    /// runs, because GameObject.Find only returns active objects.
    /// </summary>
    GameObject star2;
    /// <summary>
    /// Found and hidden the same way as star2, and shown only by StarCounter2.
    /// </summary>
    GameObject star3;
    public ScoreManager scoreMGObj;
    void Start()
    {
        // The Animator must sit on this same object, because the counters only reach the one
        // fetched here.
        animator = GetComponent<Animator>();
        // Hiding both stars here means a star appears only if a counter's time check passes later
        // in the stage.
        star2 = GameObject.Find("Star2");
        star3 = GameObject.Find("Star3");
        if (star2 != null)
        {
            star2.SetActive(false);
        }
        if (star3 != null)
        {
            star3.SetActive(false);
        }
        // Replaces any value set in the inspector; the time checks read ScoreManager's static
        // fields, not this reference.
        scoreMGObj = FindObjectOfType<ScoreManager>();
    }


    // Update is called once per frame
    void Update()
    {
    }
    /// <summary>
    /// Entry point for the second star; it forwards to StarCounter1 and writes a log line.
    /// </summary>
    public void onstar2complision()
    {
        StarCounter1();
        Debug.Log("scale");
    }
    /// <summary>
    /// Entry point for the third star; it forwards to StarCounter2 and writes a log line.
    /// </summary>
    public void onstar3complision()
    {
        StarCounter2();
        Debug.Log("scale");
    }
    /// <summary>
    /// Awards star two and writes 2 under LevN, where N is the scene index minus 2. The third star
    /// uses the same limits, so a time that earns one also earns the other.
    /// </summary>
    public void StarCounter1()//For Star2
    {
   
        // Application.loadedLevel is the build index of the active scene, so reordering scenes in
        // the build settings shifts which limit and key each stage gets.
        if (Application.loadedLevel == 3)//Level1
        {
        

            // Passes when the time is at most the limit in whole minutes, here one: 0:45 passes
            // through MinTaken < 1, 1:00 passes through the first clause, and 1:05 fails both
            // because SecTaken is 5.
            if ((ScoreManager.MinTaken <= 1 && ScoreManager.SecTaken <= 0) || ScoreManager.MinTaken < 1)
                       {
                        animator.SetBool("IsStar2", true);
                        // PlayerPrefs.SetInt replaces any earlier value under the key, so the
                        // stored count is whichever of StarCounter1 and StarCounter2 ran last.
                        PlayerPrefs.SetInt("Lev1", 2);
                        star2.SetActive(true);
                }
        }
        else if(Application.loadedLevel == 4)
        {
            // Two-minute limit, shared by scenes 4, 5, 6 and 10: 1:59 passes, 2:00 passes and 2:01
            // fails.
            if ((ScoreManager.MinTaken <= 2 && ScoreManager.SecTaken <= 0) || ScoreManager.MinTaken < 2)
                       {
                        animator.SetBool("IsStar2", true);
                        PlayerPrefs.SetInt("Lev2", 2);
                        star2.SetActive(true);
                }
        }
        else if (Application.loadedLevel == 5)
        {
            if ((ScoreManager.MinTaken <= 2 && ScoreManager.SecTaken <= 0) || ScoreManager.MinTaken < 2)
            {
                animator.SetBool("IsStar2", true);
                PlayerPrefs.SetInt("Lev3", 2);
                star2.SetActive(true);
            }
        }
        
        else if (Application.loadedLevel == 6)
        {
            if ((ScoreManager.MinTaken <= 2 && ScoreManager.SecTaken <= 0) || ScoreManager.MinTaken < 2)
            {
                animator.SetBool("IsStar2", true);
                PlayerPrefs.SetInt("Lev4", 2);
                star2.SetActive(true);
            }
        }
        else if (Application.loadedLevel == 7)
        {
            // Three-minute limit, shared by scenes 7, 8, 9, 11 and 12.
            if ((ScoreManager.MinTaken <= 3 && ScoreManager.SecTaken <= 0) || ScoreManager.MinTaken < 3)
            {
                animator.SetBool("IsStar2", true);
                PlayerPrefs.SetInt("Lev5", 2);
                star2.SetActive(true);
            }
        }
        else if (Application.loadedLevel == 8)
        {
            if ((ScoreManager.MinTaken <= 3 && ScoreManager.SecTaken <= 0) || ScoreManager.MinTaken < 3)
            {
                animator.SetBool("IsStar2", true);
                PlayerPrefs.SetInt("Lev6", 2);
                star2.SetActive(true);
            }
        }
        else if (Application.loadedLevel == 9)
        {
            if ((ScoreManager.MinTaken <= 3 && ScoreManager.SecTaken <= 0) || ScoreManager.MinTaken < 3)
            {
                animator.SetBool("IsStar2", true);
                PlayerPrefs.SetInt("Lev7", 2);
                star2.SetActive(true);
            }
        }
        else if (Application.loadedLevel == 10)
        {
            if ((ScoreManager.MinTaken <=2 && ScoreManager.SecTaken <= 0) || ScoreManager.MinTaken < 2)
            {
                animator.SetBool("IsStar2", true);
                PlayerPrefs.SetInt("Lev8", 2);
                star2.SetActive(true);
            }
        }
        else if (Application.loadedLevel == 11)
        {
            if ((ScoreManager.MinTaken <= 3 && ScoreManager.SecTaken <= 0) || ScoreManager.MinTaken < 3)
            {
                animator.SetBool("IsStar2", true);
                PlayerPrefs.SetInt("Lev9", 2);
                star2.SetActive(true);
            }
        }
        else if (Application.loadedLevel == 12)
        {
            if ((ScoreManager.MinTaken <= 3 && ScoreManager.SecTaken <= 0) || ScoreManager.MinTaken < 3)
            {
                animator.SetBool("IsStar2", true);
                PlayerPrefs.SetInt("Lev10", 2);
                star2.SetActive(true);
            }
        }

        else if (Application.loadedLevel == 13)
        {
            // Four-minute limit for scenes 13 and 14.
            if ((ScoreManager.MinTaken <= 4 && ScoreManager.SecTaken <= 0) || ScoreManager.MinTaken < 4)
            {
                animator.SetBool("IsStar2", true);
                PlayerPrefs.SetInt("Lev11", 2);
                star2.SetActive(true);          
            }
        }
        else if (Application.loadedLevel == 14)
        {
            if ((ScoreManager.MinTaken <= 4 && ScoreManager.SecTaken <= 0) || ScoreManager.MinTaken < 4)
            {
                animator.SetBool("IsStar2", true);
                PlayerPrefs.SetInt("Lev12", 2);
                star2.SetActive(true);
            }
        }
        else if (Application.loadedLevel == 15)
        {
            // Five-minute limit for scene 15.
            if ((ScoreManager.MinTaken <= 5 && ScoreManager.SecTaken <= 0) || ScoreManager.MinTaken < 5)
            {
                animator.SetBool("IsStar2", true);
                PlayerPrefs.SetInt("Lev13", 2);
                star2.SetActive(true);
            }
        }
        else if (Application.loadedLevel == 16)
        {
            // Seven-minute limit for scenes 16 and 17.
            if ((ScoreManager.MinTaken <= 7 && ScoreManager.SecTaken <= 0) || ScoreManager.MinTaken < 7)
            {
                animator.SetBool("IsStar2", true);
                PlayerPrefs.SetInt("Lev14", 2);
                star2.SetActive(true);
            }
        }
        else if (Application.loadedLevel == 17)
        {
            if ((ScoreManager.MinTaken <= 7 && ScoreManager.SecTaken <= 0) || ScoreManager.MinTaken < 7)
            {
                animator.SetBool("IsStar2", true);
                PlayerPrefs.SetInt("Lev15", 2);
                star2.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Mirrors StarCounter1 for the third star: it uses the same scene-to-limit table but sets
    /// IsStar3, shows Star3 and writes 3 under the same LevN key. A limit changed here must be
    /// changed in StarCounter1 and in the goal text of SetGoalSR too, or the star awarded and the
    /// goal shown will disagree.
    /// </summary>
    public void StarCounter2()
    {
        if (Application.loadedLevel == 3)
        {
            if ((ScoreManager.MinTaken <= 1 && ScoreManager.SecTaken <= 0) || ScoreManager.MinTaken < 1)
            {
                animator.SetBool("IsStar3", true);
                // Writes 3 over the 2 that StarCounter1 stored when this runs after it.
                PlayerPrefs.SetInt("Lev1", 3);
                star3.SetActive(true);
            }
        }
        else if (Application.loadedLevel == 4)
        {
            if ((ScoreManager.MinTaken <= 2 && ScoreManager.SecTaken <= 0) || ScoreManager.MinTaken < 2)
            {
                animator.SetBool("IsStar3", true);
                PlayerPrefs.SetInt("Lev2", 3);
                star3.SetActive(true);
            }
        }
        else if (Application.loadedLevel == 5)
        {
            if ((ScoreManager.MinTaken <= 2 && ScoreManager.SecTaken <= 0) || ScoreManager.MinTaken < 2)
            {
                animator.SetBool("IsStar3", true);
                PlayerPrefs.SetInt("Lev3", 3);
                star3.SetActive(true);
            }
        }
        else if (Application.loadedLevel == 6)
        {
            if ((ScoreManager.MinTaken <= 2 && ScoreManager.SecTaken <= 0) || ScoreManager.MinTaken < 2)
            {
                animator.SetBool("IsStar3", true);
                PlayerPrefs.SetInt("Lev4", 3);
                star3.SetActive(true);
            }
        }
        else if (Application.loadedLevel == 7)
        {
            if ((ScoreManager.MinTaken <= 3 && ScoreManager.SecTaken <= 0) || ScoreManager.MinTaken < 3)
            {
                animator.SetBool("IsStar3", true);
                PlayerPrefs.SetInt("Lev5", 3);
                star3.SetActive(true);
            }
        }
        else if (Application.loadedLevel == 8)
        {
            if ((ScoreManager.MinTaken <= 3 && ScoreManager.SecTaken <= 0) || ScoreManager.MinTaken < 3)
            {
                animator.SetBool("IsStar3", true);
                PlayerPrefs.SetInt("Lev6", 3);
                star3.SetActive(true);
            }
        }
        else if (Application.loadedLevel == 9)
        {
            if ((ScoreManager.MinTaken <= 3 && ScoreManager.SecTaken <= 0) || ScoreManager.MinTaken < 3)
            {
                animator.SetBool("IsStar3", true);
                PlayerPrefs.SetInt("Lev7", 3);
                star3.SetActive(true);
            }
        }
        else if (Application.loadedLevel == 10)
        {
            if ((ScoreManager.MinTaken <= 2 && ScoreManager.SecTaken <= 0) || ScoreManager.MinTaken < 2)
            {
                animator.SetBool("IsStar3", true);
                PlayerPrefs.SetInt("Lev8", 3);
                star3.SetActive(true);
            }
        }
        else if (Application.loadedLevel == 11)
        {
            if ((ScoreManager.MinTaken <= 3 && ScoreManager.SecTaken <= 0) || ScoreManager.MinTaken < 3)
            {
                animator.SetBool("IsStar3", true);
                PlayerPrefs.SetInt("Lev9", 3);
                star3.SetActive(true);
            }
        }
        else if (Application.loadedLevel == 12)
        {
            if ((ScoreManager.MinTaken <= 3 && ScoreManager.SecTaken <= 0) || ScoreManager.MinTaken < 3)
            {
                animator.SetBool("IsStar3", true);
                PlayerPrefs.SetInt("Lev10", 3);
                star3.SetActive(true);
            }
        }
        else if (Application.loadedLevel == 13)
        {
            if ((ScoreManager.MinTaken <= 4 && ScoreManager.SecTaken <= 0) || ScoreManager.MinTaken < 4)
            {
                animator.SetBool("IsStar3", true);
                PlayerPrefs.SetInt("Lev11", 3);
                star3.SetActive(true);
            }
        }
        else if (Application.loadedLevel == 14)
        {
            if ((ScoreManager.MinTaken <= 4 && ScoreManager.SecTaken <= 0) || ScoreManager.MinTaken < 4)
            {
                animator.SetBool("IsStar3", true);
                PlayerPrefs.SetInt("Lev12", 3);
                star3.SetActive(true);
            }
        }
        else if (Application.loadedLevel == 15)
        {
            if ((ScoreManager.MinTaken <= 5 && ScoreManager.SecTaken <= 0) || ScoreManager.MinTaken < 5)
            {
                animator.SetBool("IsStar3", true);
                PlayerPrefs.SetInt("Lev13", 3);
                star3.SetActive(true);
            }
        }
        else if (Application.loadedLevel == 16)
        {
            if ((ScoreManager.MinTaken <= 7 && ScoreManager.SecTaken <= 0) || ScoreManager.MinTaken < 7)
            {
                animator.SetBool("IsStar3", true);
                PlayerPrefs.SetInt("Lev14", 3);
                star3.SetActive(true);
            }
        }
        else if (Application.loadedLevel == 17)
        {
            // This is the last scene handled; for scene indices below 3 or above 17, neither
            // counter changes anything.
            if ((ScoreManager.MinTaken <= 7 && ScoreManager.SecTaken <= 0) || ScoreManager.MinTaken < 7)
            {
                animator.SetBool("IsStar3", true);
                PlayerPrefs.SetInt("Lev15", 3);
                star3.SetActive(true);

            }
        }
    }
}
