// The engine's part: the game's three scenes built in code (Unity would load them from scene files),
// with blank placeholder textures and sounds named after the fields that hold them.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Scenes
{
    // Starts the game as the engine does: registers the scenes, loads Splash and shows its first frame. PlayerPrefs live in
    // prefsFile, or in memory when it is null; saved, if given, sets them first.
    public static void Start(string prefsFile, Action saved = null)
    {
        // Reset comes first: it destroys the previous game's objects and opens the preferences, so
        // saved writes into the new store, and into the file when one is named.
        Engine.Reset(prefsFile);
        saved?.Invoke();
        // Every scene is registered before any load, since LoadScene looks its builder up by name
        // and a name never registered throws there.
        SceneManager.Register("Splash", Splash);
        SceneManager.Register("Loading", Loading);
        SceneManager.Register("PlayArea", PlayArea);
        // LoadScene builds Splash and runs Awake; the Frame after it runs Start and the first
        // Update.
        Engine.LoadScene("Splash");
        Engine.Frame();
    }

    /// <summary>
    /// A null parent leaves the object at the root, where LoadScene destroys it at the next scene
    /// change unless it is kept.
    /// </summary>
    static GameObject Obj(string name, Transform parent, params Type[] types)
    {
        GameObject o = new GameObject(name, types);
        if (parent != null) o.transform.parent = parent;
        return o;
    }

    /// <summary>
    /// The box collider lets the collide and trigger commands reach the object.
    /// </summary>
    static GameObject Tagged(string name, string tag, Transform parent, Vector3 position)
    {
        GameObject o = Obj(name, parent, typeof(BoxCollider));
        o.tag = tag;
        o.transform.position = position;
        return o;
    }

    static T UI<T>(string name, Transform parent) where T : Component
    {
        return (T)Obj(name, parent, typeof(RectTransform), typeof(T)).GetComponent<T>();
    }

    /// <summary>
    /// Names count from 1: UIs("Lock", 15, …) gives Lock1 to Lock15.
    /// </summary>
    static T[] UIs<T>(string name, int count, Transform parent) where T : Component
    {
        return Enumerable.Range(1, count).Select(i => UI<T>(name + i, parent)).ToArray();
    }

    /// <summary>
    /// Names count from 0, unlike UIs: Textures("MusicT", 2) gives MusicT0 and MusicT1.
    /// </summary>
    static Texture[] Textures(string field, int count)
    {
        return Enumerable.Range(0, count).Select(i => new Texture(field + i)).ToArray();
    }

    static void Splash()
    {
        BGSound sound = Obj("forSound", null, typeof(BGSound)).GetComponent<BGSound>();
        // Every public AudioSource field on BGSound gets its own child object named after the
        // field, so a new field gets a sound without touching this code.
        foreach (var f in typeof(BGSound).GetFields().Where(f => f.FieldType == typeof(AudioSource)))
            f.SetValue(sound, Obj(f.Name, sound.transform, typeof(AudioSource)).GetComponent<AudioSource>());
        Obj("Add", null, typeof(GoogleMobileAdsDemoScript));

        Canvas canvas = UI<Canvas>("MenuCanvas", null);
        RectTransform screen = canvas.GetComponent<RectTransform>();
        // The 1280 by 720 canvas is the parentsize that each scaler below measures against.
        screen.sizeDelta = new Vector2(1280, 720);
        SelectCar menu = Obj("Menu", null, typeof(SelectCar)).GetComponent<SelectCar>();
        menu.MusicOnOff = UI<RawImage>("MusicOnOff", canvas.transform);
        menu.MusicT = Textures("MusicT", 2);

        GameObject truck = Obj("ShowcaseTruck", null);
        CamCam camCam = Obj("MenuCamera", null, typeof(Camera), typeof(CamCam)).GetComponent<CamCam>();
        // The menu camera is given the showcase truck as its only target.
        camCam.Target = new[] { truck };
        camCam.transform.position = new Vector3(0, 2, -6);

        UI<BGScale>("Background", canvas.transform).parentsize = screen;
        BTScale button = UI<BTScale>("PlayButton", canvas.transform);
        button.parentsize = screen;
        // Button and header sizes are pixel sizes against the 1280 by 720 canvas.
        button.realwidth = 200;
        button.realheight = 80;
        Header header = UI<Header>("HeaderBar", canvas.transform);
        header.parentsize = screen;
        header.realwidth = 1032;
        header.realheight = 100;
    }

    static void Loading()
    {
        Loading loading = Obj("LoadingScreen", null, typeof(Loading)).GetComponent<Loading>();
        loading.LevelSCR = UI<Image>("LevelSCR", loading.transform);
        loading.LevelSCR.fillAmount = 0;
    }

    static void PlayArea()
    {
        // All seven scripts share MainCamera, since CarCamera and SteeringWheel reach the truck
        // list with GetComponent<PlayArea> on their own object.
        GameObject main = Obj("MainCamera", null, typeof(Camera), typeof(PlayArea), typeof(GameOver), typeof(SteeringWheel),
            typeof(EventTriggerSetUp), typeof(BodyRotation), typeof(CarCamera));
        PlayArea play = main.GetComponent<PlayArea>();
        GameOver over = main.GetComponent<GameOver>();
        BodyRotation body = main.GetComponent<BodyRotation>();

        Func<string, Canvas> canvas = name => UI<Canvas>(name, null);
        play.PlayAreaMenu = canvas("PlayAreaMenu");
        play.SelectLevel = canvas("SelectLevel");
        play.LevelFailed = canvas("LevelFailed");
        UI<Animation>("FailedAnim", play.LevelFailed.transform);
        // PlayArea and GameOver hold the same LevelCompleted canvas.
        play.LevelCompleted = over.levelcompleted = canvas("LevelCompleted");
        play.Pause = canvas("Pause");
        play.RateUsALert = canvas("RateUsALert");
        play.TaskAlert = canvas("TaskAlert");
        play.TimesUp = canvas("TimesUp");

        Transform select = play.SelectLevel.transform, task = play.TaskAlert.transform, hud = play.PlayAreaMenu.transform;
        // Fifteen of each, one per level in the level select.
        play.locks = UIs<RawImage>("Lock", 15, select);
        play.StarsC = UIs<RawImage>("StarsC", 15, select);
        play.LowestTime = UIs<Text>("LowestTime", 15, select);
        play.starT = Textures("starT", 4);
        play.Panel1 = UI<Animation>("Panel1", select);
        play.Panel2 = UI<Animation>("Panel2", select);
        play.Left = UI<Button>("Left", select);
        play.Right = UI<Button>("Right", select);

        play.LevelAnimT = Textures("LevelAnimT", 15);
        play.MissionNoT = Textures("MissionNoT", 15);
        play.MissionText = UI<Text>("MissionText", task);
        play.LevelNoText = UI<Text>("LevelNoText", task);
        play.MissionNoImg = UI<RawImage>("MissionNoImg", task);
        play.LevelAnimImg = UI<RawImage>("LevelAnimImg", task);
        play.LevelAnim = UI<Animation>("LevelAnim", task);

        play.timer = UI<Text>("timer", hud);
        play.AccB = UI<RawImage>("AccB", hud);
        play.BrakeB = UI<RawImage>("BrakeB", hud);
        play.SteeringB = UI<RawImage>("SteeringB", hud);
        // SteeringWheel measures pointer angles from this centre at (150, 150): a drag from (250,
        // 150) to (150, 250) moves the pointer from 0 to 90 degrees, counter-clockwise, which
        // turns the wheel by -90, to the left, and gives a steer of -90 / 200 * 30 = -13.5.
        play.SteeringB.transform.position = new Vector3(150, 150, 0);
        // One reverse indicator shared by all seven drivers.
        RawImage reverseDot = UI<RawImage>("ReverseDot", hud);

        over.YourTime = UI<Text>("YourTime", play.LevelCompleted.transform);
        over.YourScore = UI<Text>("YourScore", play.LevelCompleted.transform);
        over.stars = UI<RawImage>("Stars", play.LevelCompleted.transform);
        over.starsT = Textures("starsT", 3);

        main.GetComponent<EventTriggerSetUp>().UI_Element = play.AccB;
        main.GetComponent<EventTriggerSetUp>().UI_Element1 = play.BrakeB;
        main.GetComponent<SteeringWheel>().UI_Element = play.SteeringB;

        // Seven trucks, index 0 to 6; the index saved as MySnowTruck picks the driven one.
        play.UserCar = new GameObject[7];
        play.CameraFront = new Camera[7];
        for (int i = 0; i < 7; i++)
        {
            GameObject truck = Obj("Snow_Plow_" + (i + 1), null, typeof(Rigidbody), typeof(BoxCollider), typeof(CarDriver));
            // Mass 100 divides every change of speed: a force, or the wheels' summed brakeTorque,
            // changes speed by its value over 100, times the frame time.
            truck.GetComponent<Rigidbody>().mass = 100;
            CarDriver driver = truck.GetComponent<CarDriver>();
            Func<string, WheelCollider> wheel = name => Obj(name, truck.transform, typeof(WheelCollider)).GetComponent<WheelCollider>();
            driver.FrontLeftWheel = wheel("FL");
            driver.FrontRightWheel = wheel("FR");
            driver.RearLeftWheel = wheel("RL");
            driver.RearRightWheel = wheel("RR");
            // Each wheel's transform is its collider's own object.
            driver.FL = driver.FrontLeftWheel.transform;
            driver.FR = driver.FrontRightWheel.transform;
            driver.RL = driver.RearLeftWheel.transform;
            driver.RR = driver.RearRightWheel.transform;
            driver.ReverseDot = reverseDot;
            Obj("Plough_" + (i + 1), truck.transform, typeof(BoxCollider), typeof(SnowPlowTruckHandle));
            play.CameraFront[i] = Obj("FrontCamera_" + (i + 1), truck.transform, typeof(Camera)).GetComponent<Camera>();
            // Trucks stand 10 apart along x at z = -40, clear of the props near z = 60.
            truck.transform.position = new Vector3(i * 10, 0, -40);
            play.UserCar[i] = truck;
        }

        // Arm parts on the trucks whose levels show their sliders: 1-4 on the excavator, 5 and
        // 6-7 on the loaders, 8-9 on the dump truck.
        int[] carrier = { 1, 1, 1, 1, 2, 3, 3, 4, 4 };
        body.RotationSlider = new Slider[9];
        for (int n = 0; n < 9; n++)
        {
            // Part n goes on the truck at carrier[n]: for n = 4, SnowPlowTruckBody5 goes under
            // UserCar[2], which is Snow_Plow_3.
            GameObject part = Obj("SnowPlowTruckBody" + (n + 1), play.UserCar[carrier[n]].transform, typeof(HandlePos));
            // BodyRotation must declare SnowPlowTruckBody1 to 9 as public fields; Type.GetField
            // returns null for a missing one and SetValue then throws.
            typeof(BodyRotation).GetField("SnowPlowTruckBody" + (n + 1)).SetValue(body, part);
            // Slider names count from 0 while part names count from 1, so RotationSlider4 sits
            // beside SnowPlowTruckBody5.
            Slider slider = UI<Slider>("RotationSlider" + n, hud);
            slider.value = 0.5f;
            EventTrigger trigger = slider.gameObject.AddComponent<EventTrigger>();
            // The names are built in each pass, so each handler calls touchdownN or touchupN for
            // its own n; BodyRotation needs public methods touchdown0 to touchup8.
            string down = "touchdown" + n, up = "touchup" + n;
            // The method is looked up only when the pointer event fires, not while the scene is
            // built.
            AddEntry(trigger, EventTriggerType.PointerDown, e => typeof(BodyRotation).GetMethod(down).Invoke(body, null));
            AddEntry(trigger, EventTriggerType.PointerUp, e => typeof(BodyRotation).GetMethod(up).Invoke(body, null));
            body.RotationSlider[n] = slider;
        }

        // The loads, each under a uniquely named holder on the truck that carries it.
        string[] loads = { "Handle_1", "Handle_3", "Handle_4", "Handle_5" };
        string[] holders = { "ExcavatorBucket", "LoaderBucket", "LoaderBucket2", "DumpBed" };
        int[] carriers = { 1, 2, 3, 4 };
        for (int n = 0; n < loads.Length; n++)
        {
            Transform holder = Obj(holders[n], play.UserCar[carriers[n]].transform).transform;
            // Both colliders start disabled, so Engine.Touch reports no contact for a load until a
            // script enables one.
            GameObject load = Obj(loads[n], holder, typeof(MeshRenderer), typeof(CapsuleCollider), typeof(BoxCollider), typeof(SnowPos));
            load.tag = loads[n];
            load.GetComponent<CapsuleCollider>().enabled = false;
            load.GetComponent<BoxCollider>().enabled = false;
        }

        play.LevelRB = new System.Collections.Generic.List<Transform>();
        play.LevelPP = new System.Collections.Generic.List<Transform>();
        play.LevelBlocks = Obj("LevelBlocks", null).transform;
        play.LevelParkingPlace = Obj("LevelParkingPlace", null).transform;
        // Fifteen level blocks, each with a snow road holding three hidden snow pieces; only
        // Level1 also has a SnowCircle.
        for (int l = 1; l <= 15; l++)
        {
            Transform level = Obj("Level" + l, play.LevelBlocks).transform;
            Transform road = Obj("SnowRoad", level, typeof(MeshRenderer), typeof(BoxCollider)).transform;
            for (int p = 1; p <= 3; p++)
                Obj("SnowPiece" + p, road, typeof(MeshRenderer)).GetComponent<MeshRenderer>().enabled = false;
            if (l == 1) Obj("SnowCircle", level, typeof(MeshRenderer));
            // A parking place shares its name with its level block, so reach it by the path
            // LevelParkingPlace/Level3 rather than by Level3 alone.
            Tagged("Level" + l, "ParkPlace", play.LevelParkingPlace, new Vector3(l * 5, 0, 30));
        }
        // The props stand along z = 60, 10 apart on x; only the container carries a script.
        Tagged("TakeSnow", "TakeSnow", null, new Vector3(0, 0, 60));
        Tagged("Cube1", "Untagged", null, new Vector3(10, 0, 60));
        Tagged("SnowContainer", "Untagged", null, new Vector3(20, 0, 60)).AddComponent<SnowContainer>();
        Tagged("Water", "Water", null, new Vector3(-30, -5, 0));
    }

    /// <summary>
    /// The same wiring SteeringWheel uses: one Entry per event type, appended to the trigger's
    /// list.
    /// </summary>
    static void AddEntry(EventTrigger trigger, EventTriggerType type, UnityEngine.Events.UnityAction<BaseEventData> call)
    {
        EventTrigger.Entry entry = new EventTrigger.Entry { eventID = type };
        entry.callback.AddListener(call);
        trigger.triggers.Add(entry);
    }
}
