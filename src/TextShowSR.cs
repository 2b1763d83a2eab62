/*
 * Swaps a vehicle button's sprite to its unlocked image once saved progress is high enough. Start
 * finds the SwipeLevels component on the VehiclePanel object, then LoadScene2 picks the button by
 * this object's name and compares the LevNo value in PlayerPrefs with the car number.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextShowSR : MonoBehaviour
{
    /// <summary>
    /// Overwritten in Start; its buttonImg array must hold at least 15 sprites, indexed by car
    /// number minus one.
    /// </summary>
    public SwipeLevels AllLevels;

    // Use this for initialization
    void Start()
    {
        // GameObject.Find only sees active objects, so VehiclePanel must be active when this Start
        // runs.
        AllLevels = GameObject.Find("VehiclePanel").GetComponent<SwipeLevels>();
        LoadScene2();
    }

    // Update is called once per frame
    void Update()
    {
    }
    public void LoadScene2()
    {
        // CAR1 is always shown unlocked; CARk, for k from 2 to 15, needs LevNo strictly greater
        // than k and gets buttonImg[k-1]. With LevNo 5, CAR2 to CAR4 change and CAR5 does not; a
        // missing LevNo reads as 0, so only CAR1 changes. Other names, and failed checks, keep the
        // editor sprite.
        if (gameObject.name == "CAR1")
        {
            gameObject.GetComponent<Button>().image.sprite= AllLevels.buttonImg[0];
        }
        else if (gameObject.name == "CAR2" && PlayerPrefs.GetInt("LevNo") >2)
        {
            gameObject.GetComponent<Button>().image.sprite= AllLevels.buttonImg[1];       
        }
        else if (gameObject.name == "CAR3" && PlayerPrefs.GetInt("LevNo") > 3)
        {
            gameObject.GetComponent<Button>().image.sprite= AllLevels.buttonImg[2];      
        }
        else if (gameObject.name == "CAR4" && PlayerPrefs.GetInt("LevNo") > 4)
        {
            gameObject.GetComponent<Button>().image.sprite= AllLevels.buttonImg[3];
        }
        else if (gameObject.name == "CAR5" && PlayerPrefs.GetInt("LevNo") >5)
        {
            gameObject.GetComponent<Button>().image.sprite= AllLevels.buttonImg[4];
        }
        else if (gameObject.name == "CAR6" && PlayerPrefs.GetInt("LevNo") >6)
        {
            gameObject.GetComponent<Button>().image.sprite= AllLevels.buttonImg[5];
        }
        else if (gameObject.name == "CAR7" && PlayerPrefs.GetInt("LevNo") > 7)
        {
            gameObject.GetComponent<Button>().image.sprite= AllLevels.buttonImg[6];
        }
        else if (gameObject.name == "CAR8" && PlayerPrefs.GetInt("LevNo") >8)
        {
            gameObject.GetComponent<Button>().image.sprite= AllLevels.buttonImg[7];
        }

        else if (gameObject.name == "CAR9" && PlayerPrefs.GetInt("LevNo") > 9)
        {
            gameObject.GetComponent<Button>().image.sprite = AllLevels.buttonImg[8];
        }
        else if (gameObject.name == "CAR10" && PlayerPrefs.GetInt("LevNo") > 10)
        {
            gameObject.GetComponent<Button>().image.sprite = AllLevels.buttonImg[9];

        }
        else if (gameObject.name == "CAR11" && PlayerPrefs.GetInt("LevNo") > 11)
        {
            gameObject.GetComponent<Button>().image.sprite = AllLevels.buttonImg[10];
        }
        else if (gameObject.name == "CAR12" && PlayerPrefs.GetInt("LevNo") > 12)
        {
            gameObject.GetComponent<Button>().image.sprite = AllLevels.buttonImg[11];

        }
        else if (gameObject.name == "CAR13" && PlayerPrefs.GetInt("LevNo") > 13)
        {
            gameObject.GetComponent<Button>().image.sprite = AllLevels.buttonImg[12];
        }
        else if (gameObject.name == "CAR14" && PlayerPrefs.GetInt("LevNo") > 14)
        {
            gameObject.GetComponent<Button>().image.sprite = AllLevels.buttonImg[13];
        }
        else if (gameObject.name == "CAR15" && PlayerPrefs.GetInt("LevNo") > 15)
        {
            gameObject.GetComponent<Button>().image.sprite = AllLevels.buttonImg[14];
        }
    }
    }
