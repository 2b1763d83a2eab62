/*
 * Holds the static flag that CarLoading sets when the vehicle screen opens.
 */
using UnityEngine;

public class GoalSR : MonoBehaviour
{
    public static bool isGoalShow;
}
