/*
 * Stand-in for Unity's player loop, the host's part and not Unity API: runs frames of a given time
 * step over the scene, with the input the host gives for that frame.
 */
using System;

namespace UnityEngine
{
    public static class Host
    {
        /// <summary>
        /// One frame: each script of an active object gets Awake once, then Start once while
        /// enabled, then Update, then LateUpdate, while enabled. The frame's input is used up.
        /// </summary>
        public static void Frame(float step = 0.02f)
        {
            Time.deltaTime = step * Time.timeScale;
            foreach (string loopStep in new[] { "Awake", "Start", "Update", "LateUpdate" })
            {
                foreach (GameObject obj in GameObject.scene.ToArray())
                {
                    foreach (Component component in obj.components.ToArray())
                    {
                        if (obj.activeSelf && component is MonoBehaviour script)
                        {
                            script.Run(loopStep);
                        }
                    }
                }
            }
            Input.touches = new Touch[0];
            Input.keyReleased = null;
        }
        /// <summary>
        /// Frames of the given step for the given seconds of time.
        /// </summary>
        public static void Run(float seconds, float step = 0.02f)
        {
            for (int i = 0; i < Math.Round(seconds / step); i++)
            {
                Frame(step);
            }
        }
    }
}
