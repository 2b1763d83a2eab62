/*
 * The bike's control script. BlastSr finds it and disables it on a crash.
 */
using UnityEngine;

public class BikeControl : MonoBehaviour
{
}
