/*
 * The stage timer. Counts the time taken in game time from 0 at the stage's start, in whole minutes
 * and seconds, while the stage is neither complete nor failed. OnStarCompt reads MinTaken and
 * SecTaken.
 */
using UnityEngine;

public class ScoreManager : MonoBehaviour
{
    public static int MinTaken;
    public static int SecTaken;
    float timeTaken;

    void Start()
    {
        MinTaken = 0;
        SecTaken = 0;
    }
    // Update is called once per frame
    void Update()
    {
        if (!Destination.isLevelComplete && !BlastSr.isLevelFailed)
        {
            timeTaken += Time.deltaTime;
            MinTaken = (int)timeTaken / 60;
            SecTaken = (int)timeTaken % 60;
        }
    }
}
