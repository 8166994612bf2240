// The rules that the jobs rest on: stars and best times, unlocking, the arms' limits, the gears and
// the level-15 truck switch.
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

/// <summary>
/// Each test goes through Play.Begin, so it starts fresh with PlayerPrefs in memory and the given
/// unlockLevel, and the tests share the static console output without running in parallel.
/// </summary>
public class RuleTests
{
    static void Complete(int seconds)
    {
        // The truck is left standing for the given seconds and then set on the level-1 parking
        // place, so the recorded time tracks that wait: Complete(39) stores LowestTime1 as 39.
        Do("wait " + seconds, "ground Snow_Plow_1 LevelParkingPlace/Level1", "wait 3", "ground Snow_Plow_1 -");
    }

    [Fact]
    public void StarsFollowTheTimeAgainstStarscoreAndTheBestsAreKept()
    {
        Begin(1, 1);
        // With only level 1 unlocked, 39 seconds earns 2 stars, which shows as the starsT1
        // texture.
        Complete(39);
        Assert.Equal("starsT1", Get<RawImage>("Stars").texture.name);
        Assert.Equal((2, 2, 39), (PlayerPrefs.GetInt("Stars"), PlayerPrefs.GetInt("StarScore1"), PlayerPrefs.GetInt("LowestTime1")));

        Do("click RetryClick", "click TaskCancelClick");
        // A faster retry raises both the stars and the bests: 9 seconds gives 3 stars and a best
        // time of 9.
        Complete(9);
        Assert.Equal((3, 3, 9), (PlayerPrefs.GetInt("Stars"), PlayerPrefs.GetInt("StarScore1"), PlayerPrefs.GetInt("LowestTime1")));

        Do("click RetryClick", "click TaskCancelClick");
        // A slow retry shows that Stars follows the latest run (55 seconds gives 1 star, starsT0)
        // while StarScore1 and LowestTime1 keep their earlier bests of 3 and 9.
        Complete(55);
        Assert.Equal("starsT0", Get<RawImage>("Stars").texture.name);
        Assert.Equal((1, 3, 9), (PlayerPrefs.GetInt("Stars"), PlayerPrefs.GetInt("StarScore1"), PlayerPrefs.GetInt("LowestTime1")));
    }

    [Fact]
    public void ReplayingAnEarlierLevelUnlocksNothingNew()
    {
        Begin(1, 5);
        Complete(5);
        // unlockLevel stays at 5 and is not pulled back, while ParkingPlace still moves to 2, the
        // level after the one just completed.
        Assert.Equal((5, 2), (PlayerPrefs.GetInt("unlockLevel"), PlayerPrefs.GetInt("ParkingPlace")));
    }

    [Fact]
    public void ArmsStopAtTheirLimits()
    {
        Begin(15);
        Do("ground Snow_Plow_2 TakeSnow", "wait 0.1");
        Transform signed = GameObject.Find("SnowPlowTruckBody1").transform, wrapping = GameObject.Find("SnowPlowTruckBody2").transform;

        // Holding the slider at one end for longer than the turn needs shows that the arm stops at
        // 270 degrees and goes no further.
        Do("down RotationSlider0", "slide RotationSlider0 1", "wait 12");
        Assert.Equal(270, signed.localEulerAngles.y, 0.01);
        Do("slide RotationSlider0 0", "wait 20", "up RotationSlider0");
        Assert.Equal(90, signed.localEulerAngles.y, 0.01);

        Do("down RotationSlider1", "slide RotationSlider1 0", "wait 4");
        // Unity reports localEulerAngles in the range 0 to 360, so this arm's lower limit of -25
        // degrees reads as 335.
        Assert.Equal(335, wrapping.localEulerAngles.x, 0.01);
        Do("slide RotationSlider1 1", "wait 4", "up RotationSlider1");
        Assert.Equal(0, wrapping.localEulerAngles.x, 0.01);
    }

    [Fact]
    public void GearsCycleAndReversePullsBack()
    {
        Begin(1);
        CarDriver driver = Get<CarDriver>("Snow_Plow_1");
        WheelCollider wheel = Get<WheelCollider>("Snow_Plow_1/RL");
        float[] pivots = { -0.2f, 0.5f, 1.2f, 0.5f };
        // Four clicks take rev through 1, 2, 3 and back to 0, and the dot's pivot moves for each
        // gear.
        for (int gear = 0; gear < 4; gear++)
        {
            Do("click ReverseClick");
            Assert.Equal((gear + 1) % 4, driver.rev);
            Assert.Equal(pivots[gear], Get<RawImage>("ReverseDot").rectTransform.pivot.y);
            if (gear == 2)
            {
                Do("down AccB", "wait 0.5");
                Assert.Equal(-150, wheel.motorTorque);
                Assert.True(driver.speed > 0);
                Do("up AccB");
            }
        }
        Do("down AccB", "wait 0.1");
        // Back in gear 0 the pedal drives nothing and only brakes, at 30.
        Assert.Equal((0f, 30f), (wheel.motorTorque, wheel.brakeTorque));
    }

    [Fact]
    public void Level15SwitchesToTheDumpTruckAndItsDropEndsTheLastLevel()
    {
        Begin(15);
        // Loading the plough and touching the dump truck's handle switches MySnowTruck to 4, moves
        // the handle onto the excavator bucket and gives the dump truck the drive controls and the
        // camera.
        Do("ground Snow_Plow_2 TakeSnow", "wait 0.1", "trigger Plough_2 Handle_5", "collide Handle_1 Snow_Plow_5");
        Assert.Equal(4, PlayerPrefs.GetInt("MySnowTruck"));
        Assert.Equal("ExcavatorBucket", GameObject.FindGameObjectWithTag("Handle_1").transform.parent.name);
        Assert.Null(GameObject.Find("Snow_Plow_5").GetComponent<SnowContainer>());
        Assert.Null(GameObject.Find("RotationSlider0"));
        Assert.True(Get<RawImage>("AccB").enabled && Get<CarDriver>("Snow_Plow_5").enabled);
        Assert.Same(GameObject.Find("Snow_Plow_5"), Get<CarCamera>("MainCamera").car);
        Assert.False(Get<Canvas>("LevelCompleted").enabled);

        Do("wait 0.6", "click ReverseClick", "down AccB", "wait 0.5");
        Assert.Equal(300, Get<WheelCollider>("Snow_Plow_5/FL").motorTorque);
        // The level ends only when the dump truck is parked and Handle_5 touches the
        // SnowContainer; as the last level, it leaves unlockLevel and ParkingPlace at 15.
        Do("up AccB", "wait 5", "ground Snow_Plow_5 LevelParkingPlace/Level15", "wait 0.1", "collide Handle_5 SnowContainer");
        Assert.True(Get<Canvas>("LevelCompleted").enabled);
        Assert.Equal((15, 15), (PlayerPrefs.GetInt("unlockLevel"), PlayerPrefs.GetInt("ParkingPlace")));
    }
}
