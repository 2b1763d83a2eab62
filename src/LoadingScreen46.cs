/*
 * The loading screen. Its object hides itself on Awake and stays hidden until a menu calls show
 * before a level loads.
 */
using UnityEngine;

public class LoadingScreen46 : MonoBehaviour
{
    static LoadingScreen46 screen;

    void Awake()
    {
        screen = this;
        gameObject.SetActive(false);
    }
    public static void show()
    {
        if (screen != null)
        {
            screen.gameObject.SetActive(true);
        }
    }
}
