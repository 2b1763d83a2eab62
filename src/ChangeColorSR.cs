/*
 * Tints this object's Button image red when onDwonButton is called and white when onUPButton is
 * called; both are public and take no arguments.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChangeColorSR : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
    
    }

    // Update is called once per frame
    void Update()
    {
    
    }
    public void onDwonButton()
    {
        
                    gameObject.GetComponent<Button>().image.color = Color.red;
    }
    public void onUPButton()
    {
        gameObject.GetComponent<Button>().image.color = Color.white;
    }
}
