/*
 * Holds the game-over flag: CarLoading clears it before a level loads, and SpamVehicle switches off
 * passed cars only while it is false.
 */
using UnityEngine;

public class Dashboad : MonoBehaviour
{
    public static bool isGameOver;
}
