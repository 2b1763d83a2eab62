/*
 * The fail page. BlastSr finds it and enables its Animator after a crash.
 */
using UnityEngine;

public class GamePageSR : MonoBehaviour
{
}
