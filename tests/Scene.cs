/*
 * What each test starts from: a new stage scene (index 3) with no saved prefs, and the small
 * builders the tests share. The engine's state is static, so tests run one at a time.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Scene
{
    public Scene()
    {
        Application.LoadLevel(3);
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        AudioListener.pause = false;
    }
    public static T Add<T>(string name) where T : Component, new()
    {
        return new GameObject(name).AddComponent<T>();
    }
    public static Button ButtonWithImage(string name)
    {
        Button button = Add<Button>(name);
        button.gameObject.AddComponent<Image>();
        return button;
    }
    public static string ControllerOf(GameObject item)
    {
        return item.GetComponent<Animator>().runtimeAnimatorController.name;
    }
    /// <summary>
    /// A finger put down at fromX, moved to toX and lifted, over three frames.
    /// </summary>
    public static void Swipe(float fromX, float toX)
    {
        foreach (TouchPhase phase in new[] { TouchPhase.Began, TouchPhase.Moved, TouchPhase.Ended })
        {
            Input.touches = new[] { new Touch { phase = phase, position = new Vector2(phase == TouchPhase.Began ? fromX : toX, 0) } };
            Host.Frame();
        }
    }
    /// <summary>
    /// The "VehiclePanel" with the named children, each with a disabled Animator and a Button.
    /// </summary>
    public static GameObject[] Panel(params string[] names)
    {
        Transform panel = new GameObject("VehiclePanel").transform;
        GameObject[] items = new GameObject[names.Length];
        for (int i = 0; i < names.Length; i++)
        {
            items[i] = ButtonWithImage(names[i]).gameObject;
            items[i].AddComponent<Animator>().enabled = false;
            items[i].transform.SetParent(panel);
        }
        return items;
    }
}
