/*
 * The menus: vehicle screen and carousels, level picker and its sprites, bike paint, buttons,
 * back and exit, the startup countdown and the screen settings.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Facts drive their objects with Host.Frame, so scripts added before a frame get Awake and, if
/// enabled, Start on it. PlayerPrefs, Time.timeScale and SwipeSimpleCS.bikeType live for the whole
/// process, so a fact sets first the ones it reads.
/// </summary>
public class MenuTests : Scene
{
    static string[] levels = Enumerable.Range(1, 10).Select(i => "CAR" + i).ToArray();

    /// <summary>
    /// Sound on and a BScore of 300 are set before the first frame; with two sprites given, only
    /// the blue button must get one, bikes[0].
    /// </summary>
    [Fact]
    public void TheVehicleScreenStopsTheMusicUnlocksBikesAndLoadsLevels()
    {
        SoundManager.isGameSound = true;
        PlayerPrefs.SetFloat("BScore", 300);
        GameObject camera = new GameObject("Main Camera");
        camera.tag = "MainCamera";
        AudioSource music = camera.AddComponent<AudioSource>();
        CarLoading menu = Add<CarLoading>("CarLoading");
        menu.carBlue = ButtonWithImage("CARBLUE");
        menu.carYello = ButtonWithImage("CARYELLOW");
        menu.bikes = new[] { new Sprite(), new Sprite() };
        Host.Frame();
        Assert.False(music.isPlaying);
        Assert.Same(menu.bikes[0], menu.carBlue.image.sprite);
        Assert.Null(menu.carYello.image.sprite);

        // Host.Frame clears keyReleased afterwards, so escape counts for this frame only.
        Input.keyReleased = "escape";
        Host.Frame();
        Assert.Equal(0, Application.loadedLevel);
        // These are the states LoadLev must undo: besides loading index 4 it must set timeScale
        // back to 1 and clear isGameOver.
        Time.timeScale = 0;
        Dashboad.isGameOver = true;
        menu.LoadLev(4);
        Assert.Equal(4, Application.loadedLevel);
        Assert.Equal(1, Time.timeScale);
        Assert.False(Dashboad.isGameOver);
    }

    [Fact]
    public void TheVehicleCarouselMovesLeftAndLoadsTheFrontBike()
    {
        MenuDragSR[] bikes = Panel("CARRED", "CARBLUE", "CARYELLOW").Select(bike => bike.AddComponent<MenuDragSR>()).ToArray();
        // Each bike's two animObj fields are the next two round the ring: for i = 2, (2 + 1) % 3 =
        // 0 and (2 + 2) % 3 = 1.
        for (int i = 0; i < 3; i++)
        {
            bikes[i].animObj1 = bikes[(i + 1) % 3].gameObject;
            bikes[i].animObj2 = bikes[(i + 2) % 3].gameObject;
            bikes[i].helptext1 = new GameObject("HelpBlue");
            bikes[i].helptext2 = new GameObject("HelpYellow");
        }
        // LoadingScreen46 hides its object on Awake, so after the next frame only a call to show
        // makes it active.
        GameObject loadingScreen = new GameObject("LoadingScreen");
        loadingScreen.AddComponent<LoadingScreen46>();
        Host.Frame();
        PlayerPrefs.SetFloat("BScore", 300);
        bikes[2].leftMove();
        Assert.True(bikes[2].helptext2.activeSelf);
        Assert.False(loadingScreen.activeSelf);
        Assert.Equal(3, Application.loadedLevel);

        // The stub's Resources.Load gives a controller only if Button2.controller sits in the
        // Resources folder beside the binary, so the fact needs that file.
        bikes[0].GetComponent<Animator>().runtimeAnimatorController = Resources.Load("Button2") as RuntimeAnimatorController;
        bikes[0].leftMove();
        Assert.Equal(new[] { 1, 0, 2 }, bikes.Select(bike => bike.transform.GetSiblingIndex()));
        Assert.Equal(new[] { "Button1", "Button2", "Button" }, bikes.Select(bike => ControllerOf(bike.gameObject)));
        Assert.All(bikes, bike => Assert.True(bike.GetComponent<Animator>().enabled));

        // onAnimComp must then reverse the panel order: CARYELLOW at 0, CARBLUE at 1, CARRED at 2.
        bikes[0].onAnimComp();
        Assert.Equal(new[] { 2, 1, 0 }, bikes.Select(bike => bike.transform.GetSiblingIndex()));
        bikes[0].leftMove();
        Assert.True(loadingScreen.activeSelf);
        Assert.Equal(1, SwipeSimpleCS.bikeType);
        Assert.Equal(2, Application.loadedLevel);
    }

    [Fact]
    public void AHelpTextHidesAfterTwoSecondsOrWhenItsBikeLeavesTheFront()
    {
        MenuDragSR[] bikes = Panel("CARRED", "CARYELLOW", "CARBLUE").Select(bike => bike.AddComponent<MenuDragSR>()).ToArray();
        GameObject blueHelp = new GameObject("HelpBlue");
        GameObject yellowHelp = new GameObject("HelpYellow");
        foreach (MenuDragSR bike in bikes)
        {
            bike.animObj1 = bike.animObj2 = bike.gameObject;
            bike.helptext1 = blueHelp;
            bike.helptext2 = yellowHelp;
        }
        // Host.Run(1.9f) runs Math.Round(1.9 / 0.02) = 95 frames of 0.02 s; at 1.9 s the blue help
        // still shows, and ten more frames, 2.1 s in all, pass the two seconds.
        Host.Run(1.9f);
        Assert.True(blueHelp.activeSelf);
        Assert.False(yellowHelp.activeSelf);
        Host.Run(0.2f);
        Assert.False(blueHelp.activeSelf);
    }

    [Fact]
    public void ASwipeSwapsTheBikeControllersAndLoadGamePicksTheFrontBike()
    {
        GameObject[] bikes = Panel("CARRED", "CARBLUE", "CARYELLOW");
        SwipeSimpleCS swipe = bikes[0].transform.parent.gameObject.AddComponent<SwipeSimpleCS>();
        SwipeSimpleCS.bikeType = 2;
        // A 60-unit move must leave every controller null, while the 200-unit moves below, 100 to
        // 300 and back, each set all three.
        Swipe(100, 160);
        Assert.Equal(0, SwipeSimpleCS.bikeType);
        Assert.All(bikes, bike => Assert.Null(bike.GetComponent<Animator>().runtimeAnimatorController));
        Swipe(100, 300);
        Assert.Equal(new[] { "Button2", "Button1", "Button" }, bikes.Select(ControllerOf));
        Swipe(300, 100);
        Assert.Equal(new[] { "Button5", "Button4", "Button3" }, bikes.Select(ControllerOf));
        Assert.All(bikes, bike => Assert.True(bike.GetComponent<Animator>().enabled));

        swipe.helptext1 = new GameObject("HelpBlue");
        swipe.helptext2 = new GameObject("HelpYellow");
        swipe.helptext2.SetActive(false);
        // LoadGame must show the hidden yellow help and leave index 3; once BScore is 500 the same
        // call sets bikeType 3 and loads index 2.
        swipe.LoadGame();
        Assert.True(swipe.helptext2.activeSelf);
        Assert.Equal(3, Application.loadedLevel);
        PlayerPrefs.SetFloat("BScore", 500);
        swipe.LoadGame();
        Assert.Equal(3, SwipeSimpleCS.bikeType);
        Assert.Equal(2, Application.loadedLevel);
    }

    [Fact]
    public void ALevelSwipeTurnsTheLevelsOnAndLoadGameOpensTheSavedOnes()
    {
        GameObject[] items = Panel(levels);
        SwipeLevels picker = LevelPicker(items);
        // From the order CAR1 to CAR10 this swipe must put CAR9 first and CAR2, CAR1, CAR10 last,
        // switching CAR9 off and enabling CAR10's menuSr.
        Swipe(300, 100);
        Assert.Equal(new[] { "CAR2", "CAR1", "CAR10" }, new[] { 7, 8, 9 }.Select(i => items[0].transform.parent.GetChild(i).name));
        Assert.Equal("CAR9", items[0].transform.parent.GetChild(0).name);
        Assert.False(items[8].activeSelf);
        menuSr front = items[9].GetComponent<menuSr>();
        Assert.True(front.enabled);
        Assert.Same(items[1], front.animObj1);
        Assert.Same(items[0], front.animObj2);
        Assert.Equal(new[] { "Button5", "Button4", "Button3" }, new[] { items[1], items[0], items[9] }.Select(ControllerOf));

        // The front CAR10 with LevNo 10 must leave index 3; renamed CAR12 with LevNo 13 it loads
        // 13, that is 12 + 1.
        PlayerPrefs.SetInt("LevNo", 10);
        picker.LoadGame();
        Assert.Equal(3, Application.loadedLevel);
        items[9].name = "CAR12";
        PlayerPrefs.SetInt("LevNo", 13);
        picker.LoadGame();
        Assert.Equal(13, Application.loadedLevel);
    }

    [Fact]
    public void ALeftLevelSwipeWrapsFromTheFirstLevelToTheLast()
    {
        GameObject[] items = Panel(levels.Skip(9).Concat(levels.Skip(1).Take(8)).Concat(levels.Take(1)).ToArray());
        // Ordering by length, then name, gives CAR1 to CAR9 and then CAR10; plain string order
        // would put CAR10 right after CAR1. The panel itself holds CAR10, CAR2 to CAR9, then CAR1.
        LevelPicker(items.OrderBy(item => item.name.Length).ThenBy(item => item.name).ToArray());
        // The swipe from 100 to 300 must wrap the panel so CAR2 is first and CAR10, CAR1 are last.
        Swipe(100, 300);
        Assert.Equal(new[] { "CAR2", "CAR10", "CAR1" }, new[] { 0, 8, 9 }.Select(i => items[0].transform.parent.GetChild(i).name));
    }

    /// <summary>
    /// SwipeLevels on the panel of the ten levels, each with a disabled menuSr, started.
    /// </summary>
    static SwipeLevels LevelPicker(GameObject[] levelsInOrder)
    {
        // Each menuSr is added disabled, so Host.Frame gives it Awake but holds back Start and
        // Update until something enables it.
        SwipeLevels picker = levelsInOrder[0].transform.parent.gameObject.AddComponent<SwipeLevels>();
        picker.allLevObjs = levelsInOrder;
        foreach (GameObject item in levelsInOrder)
        {
            item.AddComponent<menuSr>().enabled = false;
        }
        Host.Frame();
        return picker;
    }

    [Fact]
    public void ALevelItemMovesLeftAndDropsTheFrontItem()
    {
        menuSr[] items = Panel("CAR1", "CAR2", "CAR3").Select(item => item.AddComponent<menuSr>()).ToArray();
        for (int i = 0; i < 3; i++)
        {
            items[i].animObj1 = items[(i + 1) % 3].gameObject;
            items[i].animObj2 = items[(i + 2) % 3].gameObject;
        }
        Host.Frame();
        // Starting CAR2 on Button1 needs Button1.controller in the Resources folder; after
        // leftMove, onAnimComp must order the items CAR3, CAR1, CAR2.
        items[1].GetComponent<Animator>().runtimeAnimatorController = Resources.Load("Button1") as RuntimeAnimatorController;
        items[1].leftMove();
        Assert.Equal(new[] { "Button5", "Button4", "Button3" }, items.Select(item => ControllerOf(item.gameObject)));

        items[1].onAnimComp();
        Assert.Equal(new[] { 1, 2, 0 }, items.Select(item => item.transform.GetSiblingIndex()));
    }

    [Fact]
    public void TheFrontLevelItemLoadsItsStageOnceOpen()
    {
        GameObject[] items = Panel(levels);
        // Only the tenth item, renamed CAR4, gets an enabled menuSr; CAR8's is disabled and CAR9
        // has none.
        menuSr front = items[9].AddComponent<menuSr>();
        front.name = "CAR4";
        front.animObj1 = items[7];
        front.animObj2 = items[8];
        items[7].AddComponent<menuSr>().enabled = false;
        Host.Frame();
        PlayerPrefs.SetInt("LevNo", 20);
        items[7].GetComponent<menuSr>().LoadScene();
        Assert.Equal(3, Application.loadedLevel);
        // CAR4 with LevNo 4 must leave index 3, with LevNo 5 it loads 5, and as CAR11 with LevNo
        // 12 it loads 12: each time the number plus one.
        PlayerPrefs.SetInt("LevNo", 4);
        front.LoadScene();
        Assert.Equal(3, Application.loadedLevel);
        PlayerPrefs.SetInt("LevNo", 5);
        front.LoadScene();
        Assert.Equal(5, Application.loadedLevel);
        front.name = "CAR11";
        PlayerPrefs.SetInt("LevNo", 12);
        front.LoadScene();
        Assert.Equal(12, Application.loadedLevel);

        // onAnimComp moves the item from the last child, index 9, to the first.
        front.onAnimComp();
        Assert.Equal(0, front.transform.GetSiblingIndex());
    }

    [Fact]
    public void TheLevelButtonsShowTheOpenLevelsForTheBike()
    {
        // LevNo 5 must open four items, CAR1 to CAR4, which take buttonImg 0 to 3, while the other
        // six get no sprite.
        PlayerPrefs.SetInt("LevNo", 5);
        GameObject[] items = Panel(levels);
        SwipeLevels picker = items[0].transform.parent.gameObject.AddComponent<SwipeLevels>();
        picker.allLevObjs = items;
        picker.buttonImg = Enumerable.Range(0, 15).Select(i => new Sprite()).ToArray();
        foreach (GameObject item in items)
        {
            item.AddComponent<TextShowSR>();
        }
        ChangeLeveCars cars = Add<ChangeLeveCars>("ChangeLeveCars");
        cars.carsUI = Enumerable.Range(0, 6).Select(i => new Sprite()).ToArray();
        // ChangeLeveCars starts disabled, so the first frame shows only the picker's sprites; on
        // the frame after it is enabled the stub runs its Start, then its Update.
        cars.enabled = false;
        Host.Frame();
        Sprite[] sprites = items.Select(item => item.GetComponent<Image>().sprite).ToArray();
        Assert.Equal(picker.buttonImg.Take(4), sprites.Take(4));
        Assert.All(sprites.Skip(4), Assert.Null);

        // With bikeType 2 the four open items take carsUI[2] and the six others carsUI[3].
        SwipeSimpleCS.bikeType = 2;
        cars.enabled = true;
        Host.Frame();
        sprites = items.Select(item => item.GetComponent<Image>().sprite).ToArray();
        Assert.All(sprites.Take(4), sprite => Assert.Same(cars.carsUI[2], sprite));
        Assert.All(sprites.Skip(4), sprite => Assert.Same(cars.carsUI[3], sprite));
    }

    [Fact]
    public void TheBikeIsPaintedForItsType()
    {
        ChangeMaterials paint = Add<ChangeMaterials>("Bike");
        paint.materials = new[] { new Material(), new Material(), new Material() };
        paint.textures = new[] { new Texture(), new Texture() };
        // bikeType 3 must put textures[1], the second texture, on all three materials.
        SwipeSimpleCS.bikeType = 3;
        Host.Frame();
        Assert.All(paint.materials, material => Assert.Same(paint.textures[1], material.mainTexture));
    }

    [Fact]
    public void ButtonsMarkWhenPressed()
    {
        Image highlight = Add<Image>("Highlight");
        ButtonColorSR highlightColor = highlight.gameObject.AddComponent<ButtonColorSR>();
        ChangeColorSR tint = ButtonWithImage("Tinted").gameObject.AddComponent<ChangeColorSR>();
        SelectionSR selection = Add<SelectionSR>("Selection");
        selection.textObj = Add<Text>("Label");
        // The label starts red so the first frame is seen setting it to white.
        selection.textObj.color = Color.red;
        Host.Frame();
        Assert.Equal(0, highlight.color.a);
        Assert.Equal(Color.white, selection.textObj.color);

        highlightColor.setcolorBtn();
        Assert.Equal(0.5f, highlight.color.a);
        highlightColor.DesetcolorBtn();
        Assert.Equal(0, highlight.color.a);
        tint.onDwonButton();
        Assert.Equal(Color.red, tint.GetComponent<Image>().color);
        tint.onUPButton();
        Assert.Equal(Color.white, tint.GetComponent<Image>().color);
        ((IPointerDownHandler)selection).OnPointerDown(new PointerEventData());
        Assert.Equal(Color.red, selection.textObj.color);
        ((IPointerUpHandler)selection).OnPointerUp(new PointerEventData());
        Assert.Equal(Color.white, selection.textObj.color);
    }

    [Fact]
    public void BackAndEscapeToggleTheExitPromptWhichCanLoadOrQuit()
    {
        homebuttonscripts.isHomepage = false;
        homebuttonscripts home = Add<homebuttonscripts>("Home");
        home.exitAlert = new GameObject("ExitAlert");
        home.exitAlert.SetActive(false);
        // One escape frame opens the prompt, the first BackButton closes it, a second sets
        // isHomepage, and CancelMenu undoes both.
        Input.keyReleased = "escape";
        Host.Frame();
        Assert.True(home.exitAlert.activeSelf);
        home.BackButton();
        Assert.False(home.exitAlert.activeSelf);
        home.BackButton();
        Assert.True(homebuttonscripts.isHomepage);
        home.CancelMenu();
        Assert.False(home.exitAlert.activeSelf);
        Assert.False(homebuttonscripts.isHomepage);
        home.ExitMenuLoad();
        Assert.True(Application.quitRequested);
        // LoadLevel("Track") must reset timeScale to 1; it goes through the stub's load by name,
        // which clears the scene of objects not kept before the Back script is added.
        Time.timeScale = 0;
        home.LoadLevel("Track");
        Assert.Equal("Track", Application.loadedLevelName);
        Assert.Equal(1, Time.timeScale);

        Add<homebuttonscripts>("Back").levName = "Vehicle";
        Input.keyReleased = "escape";
        Host.Frame();
        Assert.Equal("Vehicle", Application.loadedLevelName);
    }

    [Fact]
    public void TheStartupCountdownStepsToGo()
    {
        menuSr[] items = Panel("CAR1", "CAR2", "CAR3").Select(item => item.AddComponent<menuSr>()).ToArray();
        foreach (menuSr item in items)
        {
            item.animObj1 = item.animObj2 = item.gameObject;
        }
        Startupapp[] steps = new[] { "Three", "Two", "One", "Go" }.Select(Add<Startupapp>).ToArray();
        // Each of the first three steps points at the next, and Two, One and Go start inactive, so
        // only Three runs on the first frame, setting isStartupShow.
        for (int i = 0; i < 3; i++)
        {
            steps[i].newxtcounterObj = steps[i + 1].gameObject;
            steps[i + 1].gameObject.SetActive(false);
        }
        Host.Frame();
        Assert.True(Startupapp.isStartupShow);
        // Each event goes to its own step; each must hide it and show the next, and i == 3 skips
        // Go, which has none.
        string[] events = { "onStar3Compt", "onStar2Compt", "onStar1Compt", "onGOCompt" };
        for (int i = 0; i < 4; i++)
        {
            steps[i].gameObject.SendMessage(events[i]);
            Assert.False(steps[i].gameObject.activeSelf);
            Assert.True(i == 3 || steps[i + 1].gameObject.activeSelf);
        }
        Assert.False(Startupapp.isStartupShow);
    }

    [Fact]
    public void TheScreenStaysLandscapeAndItsObjectsOutliveALevelLoad()
    {
        Add<ScreenRotationSR>("ScreenRotation");
        Add<TerrrainSR>("Terrain");
        Host.Frame();
        Assert.Equal(ScreenOrientation.AutoRotation, Screen.orientation);
        Assert.True(Screen.autorotateToLandscapeLeft && Screen.autorotateToLandscapeRight);
        Assert.False(Screen.autorotateToPortrait || Screen.autorotateToPortraitUpsideDown);

        // The stub's level load keeps only objects marked by DontDestroyOnLoad, and Find needs
        // them active, so both scripts must have marked theirs.
        Application.LoadLevel(4);
        Assert.NotNull(GameObject.Find("ScreenRotation"));
        Assert.NotNull(GameObject.Find("Terrain"));
    }
}
