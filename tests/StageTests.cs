/*
 * The stage: crash, target, timer and stars, labels, traffic, track and logs.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Drives the stage components through messages and frames, then checks the static flags,
/// PlayerPrefs and objects they change. Each test starts from the scene the base constructor loads
/// and builds only the objects its case needs. It sends OnTriggerEnter by SendMessage with a
/// collider whose name stands for who touched it, and advances the engine with Host.Frame or
/// Host.Run. Shared helpers build the star screen, the three traffic waves and their cars; StarsFor
/// reloads a scene and clears prefs so that each call starts fresh.
/// </summary>
public class StageTests : Scene
{
    [Fact]
    public void ACrashFailsTheStage()
    {
        Add<TargetSr>("Target");
        BikeControl bike = Add<BikeControl>("Player");
        GameObject blast = new GameObject("Blast");
        blast.AddComponent<BlastSr>();
        Animator failPage = Add<GamePageSR>("GamePage").gameObject.AddComponent<Animator>();
        failPage.enabled = false;
        // The flag is set before the first frame, so the assertion below shows that starting the
        // stage clears a failure left over from before.
        BlastSr.isLevelFailed = true;
        Host.Frame();
        Assert.False(BlastSr.isLevelFailed);

        // A collider named Car reaching the blast counts as the crash, and the bike is expected to
        // be disabled at once.
        blast.SendMessage("OnTriggerEnter", Add<Collider>("Car"));
        Assert.True(BlastSr.isLevelFailed);
        Assert.False(bike.enabled);
        // The two runs bracket the fail page: it is still disabled after 1.3, then enabled with
        // audio paused once 0.2 more has passed.
        Host.Run(1.3f);
        Assert.False(failPage.enabled);
        Host.Run(0.2f);
        Assert.True(failPage.enabled);
        Assert.True(AudioListener.pause);
    }

    [Fact]
    public void ReachingTheTargetCompletesTheStage()
    {
        // With scene 5 loaded instead of the base scene, completing the stage is expected to save
        // LevNo as 6.
        Application.LoadLevel(5);
        GameObject levelComplete = new GameObject("LevelComplete");
        levelComplete.SetActive(false);
        GameObject target = new GameObject("Target");
        target.AddComponent<TargetSr>();
        Destination destination = Add<Destination>("Destination");
        destination.levComObj = levelComplete;
        ChangeLeveCars.isChangeUI = true;
        Host.Frame();
        // A Car touching the destination before the player reaches the target must neither show
        // the complete screen nor save progress.
        destination.gameObject.SendMessage("OnTriggerEnter", Add<Collider>("Car"));
        Assert.False(levelComplete.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("LevNo"));

        target.SendMessage("OnTriggerEnter", Add<Collider>("Player"));
        // Runs of 3.1 and then 0.2 more bracket the delay before the complete screen shows.
        Host.Run(3.1f);
        Assert.False(levelComplete.activeSelf);
        Host.Run(0.2f);
        Assert.True(levelComplete.activeSelf);
        Assert.True(AudioListener.pause);
        Assert.Equal(6, PlayerPrefs.GetInt("LevNo"));
        Assert.False(ChangeLeveCars.isChangeUI);
    }

    [Fact]
    public void FinishingAnEarlierStageKeepsTheLaterProgress()
    {
        Application.LoadLevel(5);
        // Saved progress of 9 is above the 6 that scene 5 would save, so it must stay 9.
        PlayerPrefs.SetInt("LevNo", 9);
        Add<TargetSr>("Target");
        GameObject levelComplete = new GameObject("LevelComplete");
        levelComplete.SetActive(false);
        Destination destination = Add<Destination>("Destination");
        destination.levComObj = levelComplete;
        // The collider is a child named Wheel under an object named Player, so the destination is
        // expected to accept a hit from a child of the player, even without a target trigger
        // first.
        Collider player = Add<Collider>("Wheel");
        player.transform.SetParent(new GameObject("Player").transform);
        Host.Frame();

        destination.gameObject.SendMessage("OnTriggerEnter", player);
        Assert.True(levelComplete.activeSelf);
        Assert.Equal(9, PlayerPrefs.GetInt("LevNo"));
        // The screen is hidden again to show that it comes back on its own after 3.3 more.
        levelComplete.SetActive(false);
        Host.Run(3.3f);
        Assert.True(levelComplete.activeSelf);
        Assert.Equal(9, PlayerPrefs.GetInt("LevNo"));
    }

    [Fact]
    public void AfterACrashTheTargetCompletesNothing()
    {
        GameObject levelComplete = new GameObject("LevelComplete");
        levelComplete.SetActive(false);
        GameObject target = new GameObject("Target");
        target.AddComponent<TargetSr>();
        target.AddComponent<Destination>().levComObj = levelComplete;
        Add<BikeControl>("Player");
        GameObject blast = new GameObject("Blast");
        blast.AddComponent<BlastSr>();
        Host.Frame();

        // The crash comes before the player reaches the target, and even after a run of 4 nothing
        // completes and no progress is saved.
        blast.SendMessage("OnTriggerEnter", Add<Collider>("Car"));
        target.SendMessage("OnTriggerEnter", Add<Collider>("Player"));
        Host.Run(4);
        Assert.False(Destination.isLevelComplete);
        Assert.False(levelComplete.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("LevNo"));
    }

    [Fact]
    public void AStageWithoutACompleteScreenRunsPastItsDelay()
    {
        GameObject target = new GameObject("Target");
        target.AddComponent<TargetSr>();
        // No levComObj is set, yet after the delay isLevelComplete is still expected to be set.
        target.AddComponent<Destination>();
        Host.Frame();

        target.SendMessage("OnTriggerEnter", Add<Collider>("Player"));
        Host.Run(4);
        Assert.True(Destination.isLevelComplete);
    }

    [Fact]
    public void TheTimeTakenStopsAtTheTargetAndEarnsTheStars()
    {
        Add<ScoreManager>("ScoreManager");
        OnStarCompt stars = StarScreen();
        GameObject target = new GameObject("Target");
        target.AddComponent<TargetSr>();
        // The clock runs 45.5 before the target is hit. The expected time is 0 minutes 45 seconds,
        // so the fraction is dropped, and the 30 run after the hit must not add to it.
        Host.Run(45.5f);

        target.SendMessage("OnTriggerEnter", Add<Collider>("Player"));
        Host.Run(30);
        Assert.Equal(0, ScoreManager.MinTaken);
        Assert.Equal(45, ScoreManager.SecTaken);
        stars.onstar2complision();
        stars.onstar3complision();
        Assert.True(stars.GetComponent<Animator>().GetBool("IsStar2"));
        Assert.True(stars.GetComponent<Animator>().GetBool("IsStar3"));
        Assert.True(GameObject.Find("Star2").activeSelf && GameObject.Find("Star3").activeSelf);
        // The base scene 3 saves under Lev1, and 45 seconds earns three stars.
        Assert.Equal(3, PlayerPrefs.GetInt("Lev1"));
    }

    [Fact]
    public void StarsNeedTheScenesMinuteLimit()
    {
        // In scene 4, exactly two minutes still earns three stars, but one second more earns none.
        // In scene 18, ten seconds earns none.
        Assert.Equal(3, StarsFor(4, 2, 0));
        Assert.Equal(0, StarsFor(4, 2, 1));
        Assert.Equal(0, StarsFor(18, 0, 10));
    }

    /// <summary>
    /// OnStarCompt with its Animator and the Star2 and Star3 objects, started.
    /// </summary>
    static OnStarCompt StarScreen()
    {
        OnStarCompt stars = Add<OnStarCompt>("StarScreen");
        stars.gameObject.AddComponent<Animator>();
        new GameObject("Star2");
        new GameObject("Star3");
        // One frame runs so that the star screen has started before its methods are called.
        Host.Frame();
        return stars;
    }
    /// <summary>
    /// The stars saved for a stage of that scene finished in that time.
    /// </summary>
    static int StarsFor(int scene, int minutes, int seconds)
    {
        Application.LoadLevel(scene);
        // Prefs are cleared after the load, so the value read back is only what this call saved.
        PlayerPrefs.DeleteAll();
        OnStarCompt stars = StarScreen();
        ScoreManager.MinTaken = minutes;
        ScoreManager.SecTaken = seconds;
        stars.onstar2complision();
        stars.onstar3complision();
        // The key is Lev plus the scene index minus 2, so scene 4 reads Lev2.
        return PlayerPrefs.GetInt("Lev" + (scene - 2));
    }

    [Fact]
    public void TheLabelsShowTheGoalAndTheStage()
    {
        Application.LoadLevel(7);
        SetGoalSR goal = Add<SetGoalSR>("Goal");
        goal.pauseGtime = Add<Text>("PauseGoal");
        goal.showGtime = Add<Text>("ShowGoal");
        Text stage = Add<Text>("Stage");
        stage.gameObject.AddComponent<SetTextSR>();
        Text completed = Add<Text>("Levcompt");
        completed.gameObject.AddComponent<SetTextSR>();
        Host.Frame();

        // Scene 7 is expected to show a three-minute goal on both labels and Stage 8 on both stage
        // labels.
        Assert.Equal("  - 03:00", goal.pauseGtime.text);
        Assert.Equal("  - 03:00", goal.showGtime.text);
        Assert.Equal("Stage 8", stage.text);
        Assert.Equal("Stage 8 Completed", completed.text);
    }

    [Fact]
    public void PassedCarsSwitchOffAndTheNextWaveComesBehindThePlayer()
    {
        Transform player = Traffic();
        // With the player at z 1000, the whole first wave is expected active. Car 0 sits 200
        // behind at (55,1,800), and car 9 sits 560 behind at (45,1,440), turned 180 degrees. The
        // second wave stays hidden.
        player.position = new Vector3(50, 0, 1000);
        Host.Frame();
        AllVehiclesSr all = Object.FindObjectOfType<AllVehiclesSr>();
        Assert.All(all.vehicle1, car => Assert.True(car.activeSelf));
        Assert.Equal(new Vector3(55, 1, 800), all.vehicle1[0].transform.position);
        Assert.Equal(new Vector3(45, 1, 440), all.vehicle1[9].transform.position);
        Assert.Equal(Quaternion.Euler(0, 180, 0), all.vehicle1[9].transform.rotation);
        Assert.False(all.vehicle2[0].activeSelf);

        // At z 779 the player is 21 past car 0 at 800, so that car must switch off while car 1
        // stays on.
        player.position = new Vector3(50, 0, 779);
        Host.Frame();
        Assert.False(all.vehicle1[0].activeSelf);
        Assert.True(all.vehicle1[1].activeSelf);

        // Car 1 is moved to y -1 and z 760, past the player at 779. It is expected to switch off,
        // and car 2 stays on.
        all.vehicle1[1].transform.position = new Vector3(45, -1, 760);
        Host.Frame();
        Assert.False(all.vehicle1[1].activeSelf);
        Assert.True(all.vehicle1[2].activeSelf);
    }

    [Fact]
    public void WavesComeInTurnAndStayAfterGameOver()
    {
        Transform player = Traffic();
        AllVehiclesSr all = Object.FindObjectOfType<AllVehiclesSr>();
        // The first wave returns after the third, so the waves are expected to cycle through
        // vehicle1, vehicle2 and vehicle3 in turn.
        foreach (GameObject[] wave in new[] { all.vehicle1, all.vehicle2, all.vehicle3, all.vehicle1 })
        {
            Host.Frame();
            Assert.Equal(wave.Length, GameObject.FindGameObjectsWithTag("AI").Length);
            Assert.True(wave[0].activeSelf);
            // FindGameObjectsWithTag returns only active objects, so after each step of 2000 back
            // in z, no AI car may still be active.
            player.position = new Vector3(50, 0, player.position.z - 2000);
            Host.Frame();
            Assert.Empty(GameObject.FindGameObjectsWithTag("AI"));
        }

        Host.Frame();
        // Even with isGameOver set, the next wave, vehicle2, is still expected to appear after the
        // player moves on.
        Dashboad.isGameOver = true;
        player.position = new Vector3(50, 0, player.position.z - 2000);
        Host.Frame();
        Assert.True(all.vehicle2[0].activeSelf);
    }

    /// <summary>
    /// The player, the three waves of hidden "AI" cars and SpamVehicle, while the game runs.
    /// </summary>
    static Transform Traffic()
    {
        // The flag is static, so it is reset here to undo a game over left by an earlier test.
        Dashboad.isGameOver = false;
        AllVehiclesSr all = Add<AllVehiclesSr>("AllVehicles");
        all.vehicle1 = Cars(10);
        all.vehicle2 = Cars(22);
        all.vehicle3 = Cars(36);
        SpamVehicle spawner = Add<SpamVehicle>("SpamVehicle");
        spawner.playerObj = new GameObject("Player").transform;
        return spawner.playerObj;
    }
    static GameObject[] Cars(int count)
    {
        GameObject[] cars = new GameObject[count];
        for (int i = 0; i < count; i++)
        {
            cars[i] = new GameObject("Car");
            cars[i].tag = "AI";
            // All cars start hidden at (0,1,0), so any position asserted later comes from the
            // spawner.
            cars[i].transform.position = new Vector3(0, 1, 0);
            cars[i].SetActive(false);
        }
        return cars;
    }

    [Fact]
    public void ThePlayerEnteringOneSectionMovesTheOtherOn()
    {
        trackbuild track1 = Add<trackbuild>("Track1");
        track1.gameObject.tag = "track1";
        trackbuild track2 = Add<trackbuild>("Track2");
        track2.gameObject.tag = "track2";
        // Both sections hold the same two references, so either one can move the other.
        track1.trackObj1 = track2.trackObj1 = track1.transform;
        track1.trackObj2 = track2.trackObj2 = track2.transform;
        track1.transform.position = new Vector3(0, 0, -1000);
        track2.gameObject.SetActive(false);
        Collider player = Add<Collider>("Player");
        player.gameObject.tag = "MainPlayer";

        track1.gameObject.SendMessage("OnTriggerEnter", Add<Collider>("Car"));
        Assert.False(track2.gameObject.activeSelf);
        track1.gameObject.SendMessage("OnTriggerEnter", player);
        // Entering track1 at z -1000 places track2 at -2610, 1610 further on. Entering track2 then
        // places track1 at -4220, another 1610 on.
        Assert.Equal(new Vector3(0, 0, -2610), track2.transform.position);
        Assert.True(track2.gameObject.activeSelf);
        track2.gameObject.SendMessage("OnTriggerEnter", player);
        Assert.Equal(new Vector3(0, 0, -4220), track1.transform.position);
    }

    [Fact]
    public void TheLogsLeftShow()
    {
        Text logs = Add<Text>("Logs");
        logs.gameObject.AddComponent<TotalLogs>();
        // currentlog is static and set before the frame, so the label shows it after that frame.
        TotalLogs.currentlog = 3;
        Host.Frame();
        Assert.Equal("3 left", logs.text);
    }
}
