// One short test for each job in shared/JOBS.md, played through the example's input lines.
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

/// <summary>
/// Each test drives the game through the Play helpers imported with using static: Start, ToPlayArea
/// or Begin set the game up with optional saved values, Do feeds input lines in order, and results
/// are read back by path with Get or GameObject.Find, or straight from PlayerPrefs, Engine, Time
/// and Output.
/// </summary>
public class JobTests
{
    /// <summary>
    /// The path is forSound/ followed by the sound's name, so the name must match a child of the
    /// forSound object.
    /// </summary>
    static bool Playing(string sound) { return Get<AudioSource>("forSound/" + sound).isPlaying; }

    [Fact]
    public void Job01_MenuOpensWithMusicAndLaterRunsRestoreTheChoice()
    {
        // The first run passes no saved values, and afterwards FCheck holds 50 with sound1 and
        // soundImage at 0 and allSound at 1.
        Start();
        Assert.True(Playing("BackGroundSound"));
        Assert.Equal("MusicT1", Get<RawImage>("MusicOnOff").texture.name);
        Assert.Equal((50, 0, 0, 1), (PlayerPrefs.GetInt("FCheck"), PlayerPrefs.GetInt("sound1"), PlayerPrefs.GetInt("soundImage"), PlayerPrefs.GetInt("allSound")));

        // The second run starts with FCheck 50 already set and sound1 and soundImage at 1, so the
        // saved muted choice wins: background music stays off and the toggle shows MusicT0.
        Start(("FCheck", 50), ("allSound", 1), ("sound1", 1), ("soundImage", 1));
        Assert.False(Playing("BackGroundSound"));
        Assert.Equal("MusicT0", Get<RawImage>("MusicOnOff").texture.name);
    }

    [Fact]
    public void Job02_MusicOnOffTogglesAndSavesAndClicksOnlyWhileNotMuted()
    {
        Start();
        // BTSound is stopped first, so the Playing check after the click can only pass if the
        // click itself played it.
        Get<AudioSource>("forSound/BTSound").Stop();
        Do("click musicOnOff");
        Assert.True(Playing("BTSound"));
        Assert.False(Playing("BackGroundSound"));
        Assert.Equal("MusicT0", Get<RawImage>("MusicOnOff").texture.name);
        Assert.Equal((1, 1), (PlayerPrefs.GetInt("sound1"), PlayerPrefs.GetInt("soundImage")));

        // The click sound follows the state before the click: the first click, made while unmuted,
        // played BTSound, and this one, made while muted, must not, though background music comes
        // back and both keys return to 0.
        Get<AudioSource>("forSound/BTSound").Stop();
        Do("click musicOnOff");
        Assert.False(Playing("BTSound"));
        Assert.True(Playing("BackGroundSound"));
        Assert.Equal((0, 0), (PlayerPrefs.GetInt("sound1"), PlayerPrefs.GetInt("soundImage")));
    }

    [Fact]
    public void Job03_PlayFillsTheLoadingBarOverTenSecondsThenLoadsPlayArea()
    {
        Start();
        // Five of the ten seconds give a bar near half full, and the range 0.45 to 0.55 leaves
        // room for frame steps; the play area has not loaded, so MainCamera is not found yet.
        Do("click Play", "wait 5");
        Assert.InRange(Get<Image>("LevelSCR").fillAmount, 0.45f, 0.55f);
        Assert.Null(GameObject.Find("MainCamera"));
        // The extra 5.1 seconds carry the total to 10.1, just past the ten-second mark, so the
        // play area has replaced the loading screen.
        Do("wait 5.1");
        Assert.NotNull(GameObject.Find("MainCamera"));
        Assert.Null(GameObject.Find("LoadingScreen"));
    }

    [Fact]
    public void Job04_ExitQuits()
    {
        Start();
        Do("click Exit");
        Assert.True(Engine.Quit);
    }

    [Fact]
    public void Job05_LinksOpenTheStoreDeveloperAndPrivacyPages()
    {
        Start();
        // Three links are clicked from the menu, then Play plus 10.1 seconds loads the play area,
        // then two more links are clicked there; OpenedUrls keeps click order, so it holds five
        // entries and the last two must match the first two.
        Do("click rateusclick", "click moregameclick", "click PrivacyPolicyClick", "click Play", "wait 10.1", "click rateusclick", "click moregameclick");
        Assert.Equal(5, Engine.OpenedUrls.Count);
        Assert.Contains("store/apps/details", Engine.OpenedUrls[0]);
        Assert.Contains("store/apps/developer", Engine.OpenedUrls[1]);
        Assert.Contains("Privacy_policy", Engine.OpenedUrls[2]);
        Assert.Equal(Engine.OpenedUrls[0], Engine.OpenedUrls[3]);
        Assert.Equal(Engine.OpenedUrls[1], Engine.OpenedUrls[4]);
    }

    [Fact]
    public void Job06_AdsAreShownAndHiddenAndTheHandlersPrint()
    {
        Start();
        // Every expected line need only occur somewhere in the collected Output, not in any order.
        Do("click showB", "click HideBannerAds", "click showBT", "click showBT", "click HideBT", "click showI", "click showIV");
        string printed = Output.ToString();
        foreach (string line in new[] { "banner YOUR_BANNER_AD_UNIT_ID shown at Bottom", "hidden at Bottom", "shown at Top", "removed from Top", "hidden at Top",
            "HandleAdLoaded event received.", "interstitial YOUR_INTERSTITIAL_AD_UNIT_ID shown", "HandleInterstitialOpened event received",
            "HandleInterstitialClosing event received", "HandleInterstitialClosed event received" })
            Assert.Contains(line, printed);
        // The interstitial must have loaded before showI and showIV were clicked, so the not-ready
        // message may not appear anywhere.
        Assert.DoesNotContain("Interstitial is not ready yet.", printed);
    }

    [Fact]
    public void Job07_LevelSelectShowsProgressSlidesPanelsAndKeepsLockedLevelsShut()
    {
        // unlockLevel 2 opens levels 1 and 2 only, so Lock2 is off and Lock3 on; StarScore1 2
        // selects texture starT2, and LowestTime1 75 shows as 01:15 (75 = 1 × 60 + 15).
        ToPlayArea(("unlockLevel", 2), ("123456", 100), ("StarScore1", 2), ("LowestTime1", 75));
        Assert.False(Get<RawImage>("Lock2").enabled);
        Assert.True(Get<RawImage>("Lock3").enabled);
        Assert.Equal("starT2", Get<RawImage>("StarsC1").texture.name);
        Assert.Equal("01:15", Get<Text>("LowestTime1").text);

        // Right is checked only after 1.1 seconds, so whatever makes the slide buttons usable
        // again must happen within that time.
        Do("click LeftClick");
        Assert.Equal("Panel1Left", Get<Animation>("Panel1").played);
        Assert.False(Get<Button>("Left").interactable);
        Do("wait 1.1");
        Assert.True(Get<Button>("Right").interactable);

        // Level 3 is still locked with unlockLevel 2, so clicking it leaves the task alert hidden
        // and the level select showing.
        Do("click level3");
        Assert.False(Get<Canvas>("TaskAlert").enabled);
        Assert.True(Get<Canvas>("SelectLevel").enabled);

        Do("click BackSelectLevelClick");
        Assert.NotNull(GameObject.Find("Menu"));
    }

    [Fact]
    public void Job08_StartingALevelSetsItUpAndWaits()
    {
        // With no saved values only level 1 is open; clicking it places Snow_Plow_1 at its start,
        // sets a full minute on the timer and shows the task alert while timeScale is 0.
        ToPlayArea();
        Do("click level1");
        Near(20.138f, -3.21f, 54.565f, GameObject.Find("Snow_Plow_1").transform.position);
        Assert.Equal("01 : 00", Get<Text>("timer").text);
        Assert.Equal("Drive the Truck & Clear Snow from Road !", Get<Text>("MissionText").text);
        Assert.Equal("01", Get<Text>("LevelNoText").text);
        Assert.Equal("MissionNoT0", Get<RawImage>("MissionNoImg").texture.name);
        GameObject snow = GameObject.Find("LevelBlocks/Level1/SnowRoad");
        Assert.Equal("Snow", snow.tag);
        Assert.True(snow.GetComponent<MeshRenderer>().enabled);
        // GameObject.Find returns only active objects, so a null here means Level2 is inactive or
        // absent, not necessarily destroyed.
        Assert.Null(GameObject.Find("LevelBlocks/Level2"));
        Assert.True(Get<Canvas>("TaskAlert").enabled);
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void Job09_BeginningALevelRunsTimeTheCountdownAndTheEngine()
    {
        // Half a second after the start the timer shows 00 : 59, so it reads the remaining 59.5
        // seconds rounded down to whole seconds.
        Begin(1);
        Do("wait 0.5");
        Assert.Equal(1, Time.timeScale);
        Assert.Equal("00 : 59", Get<Text>("timer").text);
        Assert.True(Playing("EngineSound"));

        // Level 6 plays HighAcc where level 1 plays EngineSound.
        Begin(6);
        Assert.True(Playing("HighAcc"));
        Assert.False(Playing("EngineSound"));
    }

    [Fact]
    public void Job10_PedalsAndKeysDriveTheTruckAndTheEngineFollowsItsSpeed()
    {
        // The speed reached after one second of accelerating is kept, so the braking step below
        // can be measured against it.
        Begin(1);
        Rigidbody body = Get<Rigidbody>("Snow_Plow_1");
        Do("click ReverseClick", "down AccB", "wait 1");
        Assert.Equal(300, Get<WheelCollider>("Snow_Plow_1/RL").motorTorque);
        float speed = body.velocity.magnitude;
        Assert.True(speed > 1);
        Assert.True(Get<BGSound>("forSound").CurentSpeed > 0);
        Assert.True(Get<AudioSource>("forSound/EngineSound").pitch > 0);
        Assert.Equal(-0.2f, Get<RawImage>("ReverseDot").rectTransform.pivot.y);

        // Braking puts 50 on FL's brakeTorque, and 0.3 seconds is enough for the speed to fall
        // below the value kept above.
        Do("up AccB", "down BrakeB", "wait 0.3");
        Assert.Equal(50, Get<WheelCollider>("Snow_Plow_1/FL").brakeTorque);
        Assert.True(body.velocity.magnitude < speed);

        // With both pedals released, the keyboard line must on its own push the speed back above 1
        // within a second.
        Do("up BrakeB", "wait 3", "key up down", "wait 1");
        Assert.True(body.velocity.magnitude > 1);
    }

    [Fact]
    public void Job11_DraggingTheWheelSteersAndReleasingCentresIt()
    {
        Begin(1);
        WheelCollider wheel = Get<WheelCollider>("Snow_Plow_1/FR");
        // The third argument of Assert.Equal is the number of decimal places compared, here one;
        // the second pair of drags mirrors the first about x = 150, so the steer angle flips from
        // 13.5 to -13.5.
        Do("down SteeringB 150 250", "drag SteeringB 250 150", "wait 0.1");
        Assert.Equal(13.5f, wheel.steerAngle, 1);
        Assert.Equal(270, Get<RawImage>("SteeringB").transform.localEulerAngles.z, 1);
        Do("drag SteeringB 150 250", "drag SteeringB 50 150", "wait 0.1");
        Assert.Equal(-13.5f, wheel.steerAngle, 1);
        // Letting go must bring steerAngle back to exactly 0 within a second.
        Do("up SteeringB", "wait 1");
        Assert.Equal(0, wheel.steerAngle);
    }

    [Fact]
    public void Job12_TheCameraFollowsTheTruckAndCamClickCyclesTheViews()
    {
        // The follow offset (0.866, 0.4, 0.5) has a horizontal length of 1 (0.866² + 0.5² ≈ 1) and
        // a height of 0.4.
        Begin(1);
        Vector3 truck = GameObject.Find("Snow_Plow_1").transform.position;
        Transform cam = GameObject.Find("MainCamera").transform;
        Near(0.866f, 0.4f, 0.5f, cam.position - truck);

        // The first click switches to the truck's front camera and turns MainCamera off; the next
        // two bring MainCamera back at other offsets.
        Do("click CamClick");
        Assert.True(Get<Camera>("Snow_Plow_1/FrontCamera_1").enabled);
        Assert.False(Get<Camera>("MainCamera").enabled);
        Do("click CamClick");
        Assert.True(Get<Camera>("MainCamera").enabled);
        Near(0.5f, 0.5f, -0.866f, cam.position - truck);
        Do("click CamClick");
        // The third view is exactly twice the first offset: (0.866, 0.4, 0.5) × 2 = (1.732, 0.8,
        // 1).
        Near(1.732f, 0.8f, 1f, cam.position - truck);
    }

    [Fact]
    public void Job13_SlidersTurnTheArmsWithinLimitsAndALevelStartResetsThem()
    {
        // As in Job15, the truck must stand on TakeSnow before the arm sliders are used.
        Begin(15);
        Do("ground Snow_Plow_2 TakeSnow", "wait 0.1");
        Transform arm = GameObject.Find("SnowPlowTruckBody1").transform;
        // Holding the slider at 1 for a second turns the arm about 10 degrees the negative way,
        // read back as 348.5 to 351.5 around 360 − 10 = 350.
        Do("down RotationSlider0", "slide RotationSlider0 1", "wait 1");
        Assert.InRange(arm.localEulerAngles.y, 348.5f, 351.5f);
        // Releasing returns the slider to 0.5, and the arm then holds the angle it reached through
        // the next second.
        Do("up RotationSlider0");
        float turned = arm.localEulerAngles.y;
        Assert.Equal(0.5f, Get<Slider>("RotationSlider0").value);
        Do("wait 1");
        Assert.Equal(turned, arm.localEulerAngles.y);

        // Leaving the ground, pausing and restarting must set the arm's angle back to exactly 0.
        Do("ground Snow_Plow_2 -", "click PauseClick", "click RestartClick");
        Assert.Equal(0, arm.localEulerAngles.y);
    }

    [Fact]
    public void Job14_ThePloughClearsSnowAndFreesTheLoad()
    {
        // Plough_1 entering the level's SnowRoad hides the road's snow mesh, shows its SnowPiece1
        // child and drops its tag from Snow, seen in Job08, to Untagged.
        Begin(1);
        Do("trigger Plough_1 LevelBlocks/Level1/SnowRoad");
        GameObject snow = GameObject.Find("LevelBlocks/Level1/SnowRoad");
        Assert.False(snow.GetComponent<MeshRenderer>().enabled);
        Assert.True(Get<MeshRenderer>("LevelBlocks/Level1/SnowRoad/SnowPiece1").enabled);
        Assert.Equal("Untagged", snow.tag);

        // On level 8 the plough reaching Cube1 frees the load tagged Handle_1: it loses its parent
        // and has a Rigidbody and an enabled capsule collider.
        Begin(8);
        Do("trigger Plough_2 Cube1");
        GameObject load = GameObject.FindGameObjectWithTag("Handle_1");
        Assert.Null(load.transform.parent);
        Assert.NotNull(load.GetComponent<Rigidbody>());
        Assert.True(load.GetComponent<CapsuleCollider>().enabled);
    }

    [Fact]
    public void Job15_ParkingAndTakingSnowRunTheLevelsStage()
    {
        Begin(5);
        // Level 5 uses Snow_Plow_4; standing on TakeSnow makes sliders 5 and 6 findable while
        // slider 4 stays hidden or absent.
        Do("ground Snow_Plow_4 TakeSnow", "wait 0.1");
        Assert.True(GameObject.Find("RotationSlider5") != null && GameObject.Find("RotationSlider6") != null);
        Assert.Null(GameObject.Find("RotationSlider4"));

        // Parking snaps the truck to the level's parking point, frees Handle_4 and sets the camera
        // angle to 90, but the level is not complete until the load reaches the container, as
        // Job16 shows.
        Do("ground Snow_Plow_4 LevelParkingPlace/Level5", "wait 0.1");
        Near(6.23f, -2.919f, 11.2584f, GameObject.Find("Snow_Plow_4").transform.position);
        GameObject load = GameObject.FindGameObjectWithTag("Handle_4");
        Assert.Null(load.transform.parent);
        Assert.True(load.GetComponent<CapsuleCollider>().enabled);
        Assert.Equal(90, Get<CarCamera>("MainCamera").angle);
        Assert.False(Get<Canvas>("LevelCompleted").enabled);
    }

    [Fact]
    public void Job16_AFreedLoadDroppedIntoTheContainerCompletesTheLevel()
    {
        // Completing level 5 leaves unlockLevel at 6, as Job17 gets 2 from level 1, and the load
        // loses its Rigidbody once it lands in the container.
        Begin(5, 5);
        Do("ground Snow_Plow_4 LevelParkingPlace/Level5", "wait 0.1", "collide Handle_4 SnowContainer");
        Assert.True(Get<Canvas>("LevelCompleted").enabled);
        Assert.Equal(6, PlayerPrefs.GetInt("unlockLevel"));
        Assert.Null(GameObject.FindGameObjectWithTag("Handle_4").GetComponent<Rigidbody>());

        // Restarting level 9 must not add a second SnowContainer to Snow_Plow_5; Assert.Single
        // fails on none as well as on two.
        Begin(9);
        Do("click PauseClick", "click RestartClick");
        Assert.Single(GameObject.Find("Snow_Plow_5").GetComponents<SnowContainer>());
    }

    [Fact]
    public void Job17_LevelCompleteShowsTimeScoreAndStarsAndSavesProgress()
    {
        // YourTime reads 00:09, so the 3 seconds waited after parking are not counted; the same 9
        // is saved as LowestTime1, and the steering script on MainCamera is switched off.
        Begin(1, 1);
        Do("wait 9", "ground Snow_Plow_1 LevelParkingPlace/Level1", "wait 3");
        Assert.True(Get<Canvas>("LevelCompleted").enabled);
        Assert.Equal("00:09", Get<Text>("YourTime").text);
        Assert.Equal("349", Get<Text>("YourScore").text);
        Assert.Equal("starsT2", Get<RawImage>("Stars").texture.name);
        Assert.Equal((9, 3, 2), (PlayerPrefs.GetInt("LowestTime1"), PlayerPrefs.GetInt("StarScore1"), PlayerPrefs.GetInt("unlockLevel")));
        Assert.False(Get<SteeringWheel>("MainCamera").enabled);
    }

    [Fact]
    public void Job18_TheLevelFailsWhenTimeRunsOutOrInWater()
    {
        // At 59.6 seconds TimesUp shows but LevelFailed does not; one more second brings
        // LevelFailed with its FAILED animation, and 2 more leave the timer at 00 : 00 rather than
        // below.
        Begin(1);
        Do("wait 59.6");
        Assert.True(Get<Canvas>("TimesUp").enabled);
        Assert.False(Get<Canvas>("LevelFailed").enabled);
        Do("wait 1");
        Assert.True(Get<Canvas>("LevelFailed").enabled);
        Assert.Equal("FAILED", Get<Animation>("LevelFailed/FailedAnim").played);
        Do("wait 2");
        Assert.Equal("00 : 00", Get<Text>("timer").text);

        // Sinking the truck half a second in fails the level and freezes the timer at 00 : 59 (60
        // − 0.5 = 59.5, shown as 59).
        Begin(1);
        Do("wait 0.5", "collide Snow_Plow_1 Water", "wait 2");
        Assert.True(Get<Canvas>("LevelFailed").enabled);
        Assert.Equal("00 : 59", Get<Text>("timer").text);
    }

    [Fact]
    public void Job19_InLevelMenusPauseResumeRestartAndLeave()
    {
        // Pausing straight after Begin stops time before any second passes, so the timer still
        // shows 01 : 00 after 2 seconds and the engine sound is off.
        Begin(1);
        Do("click PauseClick", "wait 2");
        Assert.Equal((0f, true, false), (Time.timeScale, Get<Canvas>("Pause").enabled, Playing("EngineSound")));
        Assert.Equal("01 : 00", Get<Text>("timer").text);
        Do("click ResumeClick", "wait 1");
        Assert.Equal((1f, false, true), (Time.timeScale, Get<Canvas>("Pause").enabled, Playing("EngineSound")));
        Do("click RateClick");
        Assert.True(Get<Canvas>("RateUsALert").enabled);
        Do("click RateCancelClick");
        Assert.False(Get<Canvas>("RateUsALert").enabled);

        // Restart brings back the task alert and a full minute on the timer.
        Do("click RestartClick");
        Assert.True(Get<Canvas>("TaskAlert").enabled);
        Assert.Equal("01 : 00", Get<Text>("timer").text);

        // Each pass dismisses the alert, parks the truck and then grounds it on "-" before picking
        // a button on the completion screen: Retry keeps level 01, and NextLevel moves to 02.
        Do("click TaskCancelClick", "ground Snow_Plow_1 LevelParkingPlace/Level1", "ground Snow_Plow_1 -", "click RetryClick");
        Assert.Equal("01", Get<Text>("LevelNoText").text);
        Do("click TaskCancelClick", "ground Snow_Plow_1 LevelParkingPlace/Level1", "ground Snow_Plow_1 -", "click NextLevelClick");
        Assert.Equal("02", Get<Text>("LevelNoText").text);
        // Level 2 uses Snow_Plow_3; sinking it fails the level, and Retry on the failed screen
        // keeps 02.
        Do("click TaskCancelClick", "wait 1", "collide Snow_Plow_3 Water", "wait 2", "click RetryClick");
        Assert.Equal("02", Get<Text>("LevelNoText").text);

        // SelectLevelClick swaps the play-area menu for the level select, and HomeClick goes back
        // to the scene holding Menu.
        Do("click SelectLevelClick");
        Assert.True(Get<Canvas>("SelectLevel").enabled);
        Assert.False(Get<Canvas>("PlayAreaMenu").enabled);
        Do("click HomeClick");
        Assert.NotNull(GameObject.Find("Menu"));
    }

    [Fact]
    public void Job20_ScreenElementsSizeFromTheirParent()
    {
        Start();
        // A tenth of a second lets the sizing run before the sizes are read.
        Do("wait 0.1");
        // Near takes the expected x, y and z first and the actual vector last; sizeDelta is a
        // Vector2, widened to a Vector3 with z 0 by the stub's implicit conversion.
        Near(1280, 720, 0, Get<RectTransform>("Background").sizeDelta);
        Near(240, 96, 0, Get<RectTransform>("PlayButton").sizeDelta);
        Near(1280, 120, 0, Get<RectTransform>("HeaderBar").sizeDelta);
    }

    [Fact]
    public void Job21_TheMenuCameraOrbitsTheTruck()
    {
        Start();
        // After 0.96 seconds the menu camera sits at (-2.05, 2, -5.64).
        Do("wait 0.96");
        Transform cam = GameObject.Find("MenuCamera").transform;
        Near(-2.05f, 2f, -5.64f, cam.position);
        // Going 6.32 units along the camera's forward axis must give the negative of its position,
        // so it looks at the origin; 6.32 is that distance, √(2.05² + 2² + 5.64²) ≈ 6.33.
        Near(2.05f, -2f, 5.64f, cam.rotation * Vector3.forward * 6.32f, 0.05f);
    }
}
