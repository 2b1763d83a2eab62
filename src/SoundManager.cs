/*
 * Holds the game-sound setting. CarLoading reads it and stops the main camera's music when it is on.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour
{
    public static bool isGameSound;
}
