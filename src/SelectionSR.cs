/*
 * Colours the assigned Text red while a pointer is held down on this object, and white otherwise,
 * starting white.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class SelectionSR : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    public Text textObj;
    // Use this for initialization
    void Start()
    {
        textObj.color = Color.white;
    }
    public void OnPointerDown(PointerEventData data)
    {
        textObj.color = Color.red;

    }
    public void OnPointerUp(PointerEventData data)
    {
        textObj.color = Color.white;
    }
}
