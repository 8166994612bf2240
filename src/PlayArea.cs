/*
 * Runs the level-select screen and the in-level session of a vehicle game. Start shows the level
 * picker, with lock icons, stars and best times read from PlayerPrefs. A level button stores the
 * chosen level number under "ParkingPlace" and calls Levels, which places the chosen vehicle,
 * activates that level's road-block and parking-place objects, sets the countdown and star
 * threshold, enables the driving components and shows the mission alert with time frozen.
 * TaskCancelClick unfreezes time and starts GoTimer, which counts TimeS down once per second and
 * shows the failure screen at zero. PlayerPrefs carries the shared state: "ParkingPlace" is the
 * current level, "unlockLevel" the number of open levels, and "MySnowTruck" the index of the
 * active vehicle in UserCar and CameraFront.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class PlayArea : MonoBehaviour {

	/// <summary>
	/// Start and Levels both reassign this from the CarCamera on the same GameObject, so an
	/// inspector value is replaced. Levels sets its height, distance and angle, and CamClick
	/// changes them to switch views.
	/// </summary>
	public CarCamera Jscript;

	/// <summary>
	/// Indexed by the "MySnowTruck" value that Levels writes (0 to 5). Levels 9, 11 and 15 also use
	/// element 4 directly as a second, parked vehicle with its CarDriver disabled.
	/// </summary>
	public GameObject[] UserCar;

	/// <summary>
	/// Parent whose descendants named "Level1", "Level2" and so on are collected into LevelRB by
	/// FindRoadBlocks.
	/// </summary>
	public Transform LevelBlocks;
	public Transform[] LevelRoadBlocks;
	/// <summary>
	/// Element n-1 is the road-block group for level n. Levels re-activates every element before
	/// FindRoadBlocks searches again.
	/// </summary>
	public List<Transform> LevelRB;

	/// <summary>
	/// Parent whose descendants named "Level1", "Level2" and so on are collected into LevelPP by
	/// FindParkPlace, with the same indexing as LevelRB.
	/// </summary>
	public Transform LevelParkingPlace;
	public Transform[] LevelPark;
	public List<Transform> LevelPP;

	/// <summary>
	/// Camera view state cycled by CamClick: 0 is the close follow view, 2 is the vehicle's front
	/// camera, 3 is a follow view at angle 90 and 1 is a higher, farther follow view. The order is
	/// 0, 2, 3, 1, then back to 0.
	/// </summary>
	int cameraView;
	/// <summary>
	/// One camera per vehicle, indexed like UserCar. Only view 2 enables one of them; every other
	/// path disables them all.
	/// </summary>
	public Camera[] CameraFront;
	/// <summary>
	/// One lock icon per level in level order. setLockTexture hides the first unlockLevel of them.
	/// </summary>
	public RawImage[] locks;
	/// <summary>
	/// One star display per level. setStars fills its texture from starT using that level's saved
	/// star count.
	/// </summary>
	public RawImage[] StarsC;

	/// <summary>
	/// Best-time label per level, written as mm:ss by setScoreTime.
	/// </summary>
	public Text[] LowestTime;
	/// <summary>
	/// Indexed directly by the saved star count, so element 0 must exist for levels with no saved
	/// score.
	/// </summary>
	public Texture[] starT;
	public Canvas PlayAreaMenu;
	public Canvas SelectLevel;
	public Canvas LevelFailed;
	public Canvas LevelCompleted;
	public Canvas Pause;
	public Canvas RateUsALert;
	public Canvas TaskAlert;

	public Text MissionText;

	/// <summary>
	/// Indexed by level number minus 1, like LevelAnimT below.
	/// </summary>
	public Texture[] MissionNoT;
	public RawImage MissionNoImg;

	public Text LevelNoText;

	public Texture[] LevelAnimT;
	public RawImage LevelAnimImg;
	public Animation LevelAnim;

	public Animation Panel1;
	public Animation Panel2;

	public Button Left;
	public Button Right;

	/// <summary>
	/// 0 or 1, the level-select page currently shown. LeftClick and RightClick flip it, and
	/// SelectLevelClick resets it to 0 together with the panel offsets.
	/// </summary>
	int panelPosition;
	/// <summary>
	/// True only when levelUpValueSet has just advanced "ParkingPlace", so RetryClick knows to step
	/// it back. Levels clears it.
	/// </summary>
	bool levelRaised;

	public Text timer;
	/// <summary>
	/// Derived from TimeS every frame in Update and used only to format the timer text.
	/// </summary>
	private int seconds = 0;
	private int minutes = 0;
	/// <summary>
	/// Remaining seconds of the current level. Levels sets it per level and GoTimer decrements it
	/// once per second.
	/// </summary>
	public int TimeS = 0;
	/// <summary>
	/// Set per level by Levels (for example 120 on level 1) and decremented once per second
	/// alongside TimeS.
	/// </summary>
	public int ScoreL=0;

	/// <summary>
	/// The pedal and steering buttons are re-enabled at each level start.
	/// </summary>
	public RawImage AccB;
	public RawImage BrakeB;
	public RawImage SteeringB;

	public Canvas TimesUp;

	// Use this for initialization
	void Start () {
	// GetInt returns 0 for a missing key, so on first launch only level 1 is opened. The key is
	// then set to a nonzero value, which keeps this branch from running again.
	if(PlayerPrefs.GetInt("123456") == 0) {
			PlayerPrefs.SetInt("unlockLevel",1);
			PlayerPrefs.SetInt("123456",100);
		}

		panelPosition = 0;

		// Only the level-select canvas starts visible. Every in-level canvas stays hidden until
		// Levels or a later event shows it.
		PlayAreaMenu.enabled = false;
		SelectLevel.enabled = true;
		LevelFailed.enabled = false;
		LevelCompleted.enabled = false;
		Pause.enabled = false;
		RateUsALert.enabled = false;
		TimesUp.enabled = false;
		TaskAlert.enabled =false;
		Jscript = GetComponent<CarCamera>();
		// Front cameras stay off until CamClick selects view 2.
		foreach(Camera cam in CameraFront)
			cam.enabled = false;

		// All three helpers index their arrays from 0 to unlockLevel-1, so locks, StarsC and
		// LowestTime need at least that many entries.
		setLockTexture();
		setStars();
		setScoreTime();

		// The driving components stay disabled on the select screen. Levels enables them and calls
		// their StartMethod when a level begins.
		GetComponent<SteeringWheel>().enabled=false;

		GetComponent<EventTriggerSetUp>().enabled=false;

		Jscript.enabled=false;
	}

	/// <summary>
	/// A "soundImage" value of 1 stops the background music, and any other value, including the
	/// default 0, plays it. Both branches then call playAreaStop.
	/// </summary>
	void VolumeONOFF()
	{
		int Vol = PlayerPrefs.GetInt("soundImage");
		if (Vol != 1) {
			GameObject.Find ("forSound").GetComponent<BGSound> ().bgPlay ();
			GameObject.Find ("forSound").GetComponent <BGSound>().playAreaStop ();
		}
		else
		{
			GameObject.Find ("forSound").GetComponent<BGSound> ().bgStop ();
			GameObject.Find ("forSound").GetComponent<BGSound>().playAreaStop ();
		}
	}

	/// <summary>
	/// The button handlers call this first. A "sound1" value of 1 mutes the click effect; the
	/// default 0 plays it.
	/// </summary>
	void ClickSound()
	{
		int Cs = PlayerPrefs.GetInt("sound1");
		if (Cs != 1) {
			GameObject.Find ("forSound").GetComponent<BGSound> ().BTEffect ();
		}
	}

	/// <summary>
	/// Only hides icons and never shows them again, so once an icon is cleared it stays hidden for
	/// this scene. With unlockLevel 3, icons 0 to 2 are hidden.
	/// </summary>
	void setLockTexture()
	{
		int unlock = PlayerPrefs.GetInt("unlockLevel");
		for(int i=0;i<unlock;i++){
			locks[i].enabled = false;
		}
	}

	/// <summary>
	/// Reads "StarScore" followed by the 1-based level number. For i = 2 the key is "StarScore3". A
	/// level with no saved score reads 0 and shows starT[0].
	/// </summary>
	void setStars()
	{
		int unlock = PlayerPrefs.GetInt("unlockLevel");
		for(int i=0;i<unlock;i++){
			int Stars = PlayerPrefs.GetInt("StarScore"+(i+1));
			StarsC[i].texture = starT[Stars];
		}
	}
	/// <summary>
	/// Every label is cleared first so locked levels show blank, then each open level's saved
	/// seconds are split into minutes and seconds. A stored 125 gives 2 and 5, shown as "02:05".
	/// </summary>
	void setScoreTime()
	{
		foreach(Text lt in LowestTime)
			lt.text=string.Empty;

		int unlock = PlayerPrefs.GetInt("unlockLevel");
		for (int i = 0; i < unlock; i++) {
			int m = PlayerPrefs.GetInt("LowestTime" + (i + 1)) / 60;
			int s = PlayerPrefs.GetInt ("LowestTime" + (i + 1)) % 60;
			LowestTime[i].text = m.ToString ("00") + ":" + s.ToString ("00");
		}
	}

	/// <summary>
	/// Reformats TimeS every frame, including while timeScale is 0, so the label stays current
	/// during pause. TimeS 75 shows "01 : 15".
	/// </summary>
	void Update(){
		minutes = TimeS/60;
		seconds = TimeS%60;
		timer.text = minutes.ToString("00")+" : "+seconds.ToString("00");
	}

	/// <summary>
	/// Started and stopped by name so PauseClick's StopCoroutine("GoTimer") can end it.
	/// WaitForSeconds uses scaled time, so nothing is counted while timeScale is 0.
	/// </summary>
	IEnumerator GoTimer()
	{
		while(true){
			yield return new WaitForSeconds(1);
			TimeS--;
			ScoreL--;

			// The check is exact equality, reached on the decrement from 1 to 0. TimesUp shows for
			// one second and is then replaced by the failure canvas and its "FAILED" animation,
			// after the engine sound is stopped.
			if(TimeS==0)
			{
				TimesUp.enabled=true;
				PlayAreaMenu.enabled =false;
				yield return new WaitForSeconds(1f);
				TimesUp.enabled=false;
				LevelFailed.enabled = true;
				LevelFailed.GetComponentInChildren<Animation>().Play("FAILED");
				GameObject.Find("forSound").GetComponent<BGSound>().CarEngineStop();
				yield return new WaitForSeconds(.5f);
				// Ends this countdown and any other coroutine on this behaviour, including a
				// running DisableButton. GameOver is disabled and the "GameOver" key gets a value
				// different from the one Levels writes at level start.
				StopCoroutine("GoTimer");
				StopAllCoroutines();
				GetComponent<GameOver>().enabled = false;
				PlayerPrefs.SetInt("GameOver",123456);
			}
		}
	}

//Score Send and Level Lock

	public void levelUpValueSet() {
		// Called on level completion. It advances "ParkingPlace" by one unless it is already 15,
		// the last level Levels sets up, and opens the new level if it is beyond unlockLevel. With
		// ParkingPlace 4 and unlockLevel 4, both become 5. With unlockLevel 7, only ParkingPlace
		// changes. levelRaised records whether the step happened.
		int value = PlayerPrefs.GetInt("ParkingPlace");
		levelRaised = value != 15;
		if(value == 15)
		{
			return;
		}

		PlayerPrefs.SetInt("ParkingPlace", value+1);
		int unlock = PlayerPrefs.GetInt("unlockLevel");
		if((value+1) > unlock) {
			PlayerPrefs.SetInt("unlockLevel",unlock+1);
		}
	}

//Camera
	public void CamClick()
	{
		ClickSound ();

		// Each press moves to the next view in the cycle 0, 2, 3, 1. Every branch first disables
		// all front cameras. View 2 turns off this object's own Camera so only the vehicle's front
		// camera renders, and the other views turn it back on.
		if(cameraView == 0)
		{
			foreach(Camera cam in CameraFront)
				cam.enabled = false;

			// The front camera is picked by the active vehicle index, so it follows whichever
			// vehicle Levels selected.
			CameraFront[PlayerPrefs.GetInt("MySnowTruck")].enabled = true;
			cameraView=2;
			GetComponent<Camera>().enabled = false;
		}

		else if(cameraView == 1)
		{
			foreach(Camera cam in CameraFront)
				cam.enabled = false;
			Jscript.height=.5f;
			Jscript.distance=1f;
			Jscript.angle=0;
			cameraView=0;
			GetComponent<Camera>().enabled = true;
		}
		else if(cameraView == 2)
		{
			foreach(Camera cam in CameraFront)
				cam.enabled = false;
			Jscript.height=.5f;
			Jscript.distance=1f;
			Jscript.angle=90;
			cameraView=3;
			GetComponent<Camera>().enabled = true;
		}
		else if(cameraView == 3)
		{
			foreach(Camera cam in CameraFront)
				cam.enabled = false;
			Jscript.height=.8f;
			Jscript.distance=2f;
			Jscript.angle=0;
			cameraView=1;
			GetComponent<Camera>().enabled = true;
		}
	}

#region PlayAreaPart
//Pause method
	public void PauseClick()
	{
		// Setting timeScale to 0 freezes physics and any scaled-time waits. Stopping GoTimer keeps
		// TimeS where it is while the pause canvas is shown.
		Time.timeScale = 0;
		ClickSound ();
		StopCoroutine("GoTimer");
		Pause.enabled = true;
		GameObject.Find("forSound").GetComponent<BGSound>().CarEngineStop();
	}

	/// <summary>
	/// TimeS keeps its value across the pause. The new GoTimer waits a full second before its next
	/// decrement. Engine sound comes back only when "soundImage" is not 1.
	/// </summary>
	public void ResumeClick()
	{
		Time.timeScale = 1;
		ClickSound ();
		StartCoroutine("GoTimer");
		Pause.enabled = false;
		int Vol = PlayerPrefs.GetInt("soundImage");
		if (Vol != 1) {
			GameObject.Find("forSound").GetComponent<BGSound>().CarEnginePlay();
		}
	}

	public void HomeClick()
	{
		ClickSound ();
		// Loads the "Splash" scene, which discards all state held by this component.
		Application.LoadLevel("Splash");
	}

	public void rateusclick()
	{
		ClickSound ();
		// Looks up the object named "Add" and calls its rate link. That object must be present in
		// the scene.
		GameObject.Find("Add").GetComponent<GoogleMobileAdsDemoScript>().RateUsLink();
	}
	public void SelectLevelClick()
	{
		// Engine sounds are stopped before leaving the level so they don't carry over to the
		// select screen.
		BGSound bgSound = GameObject.Find("forSound").GetComponent<BGSound>();
		bgSound.CarEngineStop();
		bgSound.StopCarEngineSound ();
		ClickSound ();
		// Puts page 1 in place and page 2 offset 1140 to the side, which is the layout
		// panelPosition 0 stands for.
		Panel1.GetComponent<RectTransform>().offsetMin = new Vector2(0,0);
		Panel1.GetComponent<RectTransform>().offsetMax = new Vector2(0,0);
		Panel2.GetComponent<RectTransform>().offsetMin = new Vector2(1140,0);
		Panel2.GetComponent<RectTransform>().offsetMax = new Vector2(1140,0);
		SelectLevel.enabled = true;
		PlayAreaMenu.enabled =false;
		LevelFailed.enabled = false;
		LevelCompleted.enabled = false;
		Pause.enabled = false;
		// Refreshed because completing a level may have changed unlockLevel, the star scores or
		// the best times since Start.
		setLockTexture();
		setStars();
		setScoreTime();
		panelPosition = 0;
		// Restores normal time, since a level may have left it at 0 through pause or level start.
		Time.timeScale = 1;
	}
	/// <summary>
	/// Replays the level just played. After a completion, levelUpValueSet has usually moved
	/// "ParkingPlace" on, so it is stepped back. Finishing level 4 leaves 5 stored, and retry sets
	/// it to 4 again. At level 15 nothing was raised, so the value stays.
	/// </summary>
	public void RetryClick()
	{
		GameObject.Find("forSound").GetComponent<BGSound>().CarEngineStop();
		ClickSound ();
		LevelFailed.enabled = false;
		LevelCompleted.enabled = false;
		PlayAreaMenu.enabled =true;
		Pause.enabled = false;
		SelectLevel.enabled = false;
		int PP = PlayerPrefs.GetInt("ParkingPlace");
		PlayerPrefs.SetInt("ParkingPlace",levelRaised ? PP-1 : PP);
		Levels();
	}

	/// <summary>
	/// Replays the level currently stored in "ParkingPlace" without adjusting it. Levels hides the
	/// remaining canvases and shows the mission alert.
	/// </summary>
	public void RestartClick()
	{
		GameObject.Find("forSound").GetComponent<BGSound>().CarEngineStop();
		ClickSound ();
		Pause.enabled = false;
		LevelFailed.enabled = false;
		Levels();
	}

	/// <summary>
	/// Levels loads whatever "ParkingPlace" holds. After levelUpValueSet that is the next level, or
	/// level 15 again once the last level is done.
	/// </summary>
	public void NextLevelClick()
	{
		GameObject.Find("forSound").GetComponent<BGSound>().CarEngineStop();
		ClickSound ();
		LevelFailed.enabled = false;
		LevelCompleted.enabled = false;
		PlayAreaMenu.enabled =true;
		Pause.enabled = false;
		SelectLevel.enabled = false;
		Levels();
	}
	public void moregameclick()
	{
		ClickSound ();
		GameObject.Find("Add").GetComponent<GoogleMobileAdsDemoScript>().MoreGamesLink();
	}


	public void ReverseClick()
	{
		ClickSound ();
		// Acts on the CarDriver of the active vehicle chosen by "MySnowTruck".
		UserCar[PlayerPrefs.GetInt("MySnowTruck")].GetComponent<CarDriver>().ReverseCar();
	}
	/// <summary>
	/// Dismissing the mission alert is what starts play. It runs the level intro animation, starts
	/// the countdown and sets timeScale back to 1 after Levels froze it.
	/// </summary>
	public void TaskCancelClick()
	{
		ClickSound ();
		TaskAlert.enabled =false;
		LevelAnim.Play();
		StartCoroutine("GoTimer");
		// Vehicle 5 and the other vehicles call different pairs of BGSound engine methods. Neither
		// pair runs when "soundImage" is 1.
		if (PlayerPrefs.GetInt ("MySnowTruck") == 5) {
		int Vol = PlayerPrefs.GetInt("soundImage");
		if (Vol != 1) {
			BGSound bgSound = GameObject.Find("forSound").GetComponent<BGSound>();
			bgSound.StartCarEngineSound();
			bgSound.CarEngineStop();
		}
		} else {
			int Vol = PlayerPrefs.GetInt("soundImage");
			if (Vol != 1) {
				BGSound bgSound = GameObject.Find("forSound").GetComponent<BGSound>();
				bgSound.CarEnginePlay ();
				bgSound.StopCarEngineSound ();
			}
		}
		Time.timeScale = 1;
	}

	public void BackSelectLevelClick()
	{
		ClickSound ();
		Application.LoadLevel("Splash");
	}

	public void RateClick(){
		ClickSound ();
		// Only shows the rate prompt. rateusclick and RateCancelClick handle its buttons.
		RateUsALert.enabled = true;
	}

	public void RateCancelClick(){
		ClickSound ();
		RateUsALert.enabled = false;
	}
#endregion
	/// <summary>
	/// Sets up and starts the level stored in "ParkingPlace" and can be called again for retries.
	/// The value must be at least 1, because several arrays and LevelRB/LevelPP are indexed by it
	/// minus 1. Only values 1 to 15 have a branch below. For other values, TimeS, starscore and the
	/// vehicle index keep their previous settings.
	/// </summary>
	public void Levels()
	{
		// Cleared so a retry after a plain restart does not step the level back.
		levelRaised = false;
		AccB.enabled=true;
		BrakeB.enabled=true;
		SteeringB.enabled=true;
		TimesUp.enabled=false;
		GetComponent<Camera>().enabled = true;
		Jscript = GetComponent<CarCamera>();
		// Resets the follow camera to view 0 so CamClick's cycle starts from the default view on
		// every level.
		Jscript.height=.4f;
		Jscript.distance=1f;
		Jscript.angle=0;
		cameraView=0;
		foreach(Camera cam in CameraFront)
			cam.enabled = false;

		// FindRoadBlocks leaves only one group active, and GetComponentsInChildren skips inactive
		// objects by default. Without re-activating them here, the next search would not find the
		// other levels' groups.
		foreach(Transform trans in LevelRB)
			trans.gameObject.SetActive(true);
		
		FindRoadBlocks();
		FindParkPlace();
		LevelFailed.enabled = false;
		LevelCompleted.enabled = false;
		SelectLevel.enabled = false;
		PlayAreaMenu.enabled =true;
		Pause.enabled = false;
		RateUsALert.enabled = false;
		TimesUp.enabled = false;
		TaskAlert.enabled =true;
		// Level artwork and mission number are indexed from 0. Level 3 uses element 2.
		LevelAnimImg.texture = LevelAnimT[PlayerPrefs.GetInt("ParkingPlace")-1];
		LevelNoText.text = (PlayerPrefs.GetInt("ParkingPlace")).ToString("00");
		MissionNoImg.texture = MissionNoT[PlayerPrefs.GetInt("ParkingPlace")-1];
		// Each branch sets the countdown, ScoreL and GameOver's star threshold, and writes the
		// vehicle index. It hides BodyRotation's sliders, places the vehicle, prepares that
		// level's snow pieces where needed and sets the mission text.
		if (PlayerPrefs.GetInt("ParkingPlace") == 1)
		{
			TimeS=60; 
			ScoreL=120;
			GetComponent<GameOver>().starscore = 70;
			PlayerPrefs.SetInt("MySnowTruck",0);

			foreach(Slider sld in GetComponent<BodyRotation>().RotationSlider)
				sld.gameObject.SetActive(false);

			// The vehicle index is read back from PlayerPrefs right after being written, so
			// placement always uses the vehicle this branch chose.
			UserCar[PlayerPrefs.GetInt("MySnowTruck")].transform.position = new Vector3(20.138F,-3.21F,54.565F);
			UserCar[PlayerPrefs.GetInt("MySnowTruck")].transform.rotation = Quaternion.Euler(0,150,0);
			
			// Scans the active road-block group for this level, tags its "SnowRoad" pieces with
			// the level's snow tag and makes them visible, and hides the "SnowCircle" meshes. Each
			// tag must be defined in the project, because assigning an undefined tag throws.
			Transform[] tr =LevelRB[PlayerPrefs.GetInt("ParkingPlace")-1].GetComponentsInChildren<Transform>();
			foreach( Transform t in tr)
			{
				if(t.gameObject.name == "SnowRoad")
				{
					t.gameObject.tag = "Snow";
					t.gameObject.GetComponent<MeshRenderer>().enabled = true;
				}
				else if(t.gameObject.name == "SnowCircle")
				{
					t.gameObject.GetComponent<MeshRenderer>().enabled = false;
				}
			}

			MissionText.text = "Drive the Truck & Clear Snow from Road !";		
		}
		else if (PlayerPrefs.GetInt("ParkingPlace") == 2)
		{
			TimeS=65;
			ScoreL=130;
			GetComponent<GameOver>().starscore = 80;
			PlayerPrefs.SetInt("MySnowTruck",2);
			
			foreach(Slider sld in GetComponent<BodyRotation>().RotationSlider)
				sld.gameObject.SetActive(false);
			
			UserCar[PlayerPrefs.GetInt("MySnowTruck")].transform.position = new Vector3(1.916F,-3.766F,57.93F);
			UserCar[PlayerPrefs.GetInt("MySnowTruck")].transform.rotation = Quaternion.Euler(0,210,0);

			MissionText.text = "Drive the Loader loaded with Snow and Drop it on Given Place !";				
		}
		else if (PlayerPrefs.GetInt("ParkingPlace") == 3)
		{
			TimeS=160;
			ScoreL=320;
			GetComponent<GameOver>().starscore = 175;

			PlayerPrefs.SetInt("MySnowTruck",3);
			
			foreach(Slider sld in GetComponent<BodyRotation>().RotationSlider)
				sld.gameObject.SetActive(false);
			
			UserCar[PlayerPrefs.GetInt("MySnowTruck")].transform.position = new Vector3(-11.864F,-2.982F,-13.74F);
			UserCar[PlayerPrefs.GetInt("MySnowTruck")].transform.rotation = Quaternion.Euler(0,160,0);

			Transform[] tr =LevelRB[PlayerPrefs.GetInt("ParkingPlace")-1].GetComponentsInChildren<Transform>();

			foreach( Transform t in tr)
			{
				if(t.gameObject.name == "SnowRoad")
				{
					// Each level with a snow road uses its own tag ("Snow", "Snow1" to "Snow6").
					// Levels 5 and 7 share "Snow3".
					t.gameObject.tag = "Snow1";
					t.gameObject.GetComponent<MeshRenderer>().enabled = true;
				}
			}

			MissionText.text = "Drive the Loader & Load the Snow And Drop it on Given Place !";		
		}
		else if (PlayerPrefs.GetInt("ParkingPlace") == 4)
		{
			TimeS=140;
			ScoreL=280;
			GetComponent<GameOver>().starscore = 160;
			PlayerPrefs.SetInt("MySnowTruck",2);
			
			foreach(Slider sld in GetComponent<BodyRotation>().RotationSlider)
				sld.gameObject.SetActive(false);
			
			UserCar[PlayerPrefs.GetInt("MySnowTruck")].transform.position = new Vector3(-1.44F,-3.725F,52.11F);
			UserCar[PlayerPrefs.GetInt("MySnowTruck")].transform.rotation = Quaternion.Euler(0,160,0);

			Transform[] tr =LevelRB[PlayerPrefs.GetInt("ParkingPlace")-1].GetComponentsInChildren<Transform>();

			foreach( Transform t in tr)
			{
				if(t.gameObject.name == "SnowRoad")
				{
					t.gameObject.tag = "Snow2";
					t.gameObject.GetComponent<MeshRenderer>().enabled = true;
				}
			}

			MissionText.text = "Drive the Loader & Load the Snow And Drop it on Given Place !";		
		}
		else if (PlayerPrefs.GetInt("ParkingPlace") == 5)
		{
			TimeS=260;
			ScoreL = 520;
			GetComponent<GameOver>().starscore = 285;

			PlayerPrefs.SetInt("MySnowTruck",3);
			
			foreach(Slider sld in GetComponent<BodyRotation>().RotationSlider)
				sld.gameObject.SetActive(false);
			
			UserCar[PlayerPrefs.GetInt("MySnowTruck")].transform.position = new Vector3(16.236F,-2.428F,-4.312F);
			UserCar[PlayerPrefs.GetInt("MySnowTruck")].transform.rotation = Quaternion.Euler(0,-20,0);

			Transform[] tr =LevelRB[PlayerPrefs.GetInt("ParkingPlace")-1].GetComponentsInChildren<Transform>();
			
			foreach( Transform t in tr)
			{
				if(t.gameObject.name == "SnowRoad")
				{
					t.gameObject.tag = "Snow3";
					t.gameObject.GetComponent<MeshRenderer>().enabled = true;
				}
			}

			MissionText.text = "Drive the Loader & Load the Snow And Drop it on Snow Container!";		
		}
		else if (PlayerPrefs.GetInt("ParkingPlace") == 6)
		{
			TimeS=65;
			ScoreL=130;
			GetComponent<GameOver>().starscore = 85;

			PlayerPrefs.SetInt("MySnowTruck",5);
			
			foreach(Slider sld in GetComponent<BodyRotation>().RotationSlider)
				sld.gameObject.SetActive(false);
			
			UserCar[PlayerPrefs.GetInt("MySnowTruck")].transform.position = new Vector3(16.185F,-2.56F,-8.833F);
			UserCar[PlayerPrefs.GetInt("MySnowTruck")].transform.rotation = Quaternion.Euler(0,210,0);

			MissionText.text = "Drive the Car & Reach to the Destination Place !";		
		}
		else if (PlayerPrefs.GetInt("ParkingPlace") == 7)
		{
			TimeS=135;
			ScoreL=270;
			GetComponent<GameOver>().starscore = 150;

			PlayerPrefs.SetInt("MySnowTruck",4);
			
			foreach(Slider sld in GetComponent<BodyRotation>().RotationSlider)
				sld.gameObject.SetActive(false);

			Transform[] tr =LevelRB[PlayerPrefs.GetInt("ParkingPlace")-1].GetComponentsInChildren<Transform>();
			
			foreach( Transform t in tr)
			{
				if(t.gameObject.name == "SnowRoad")
				{
					t.gameObject.tag = "Snow3";
					t.gameObject.GetComponent<MeshRenderer>().enabled = true;
				}
			}

			UserCar[PlayerPrefs.GetInt("MySnowTruck")].transform.position = new Vector3(17.438F,-3.241F,55.345F);
			UserCar[PlayerPrefs.GetInt("MySnowTruck")].transform.rotation = Quaternion.Euler(0,280,0);

			MissionText.text = "Drive the Truck & Drop the Snow to the Given Place !";		
		}
		else if (PlayerPrefs.GetInt("ParkingPlace") == 8)
		{
			TimeS=135;
			ScoreL=270;
			GetComponent<GameOver>().starscore = 150;

			PlayerPrefs.SetInt("MySnowTruck",1);
			
			foreach(Slider sld in GetComponent<BodyRotation>().RotationSlider)
				sld.gameObject.SetActive(false);

			Transform[] tr =LevelRB[PlayerPrefs.GetInt("ParkingPlace")-1].GetComponentsInChildren<Transform>();

			foreach( Transform t in tr)
			{
				if(t.gameObject.name == "SnowRoad")
				{
					t.gameObject.tag = "Snow4";
					t.gameObject.GetComponent<MeshRenderer>().enabled = true;
				}
			}
			
			UserCar[PlayerPrefs.GetInt("MySnowTruck")].transform.position = new Vector3(6.36F,-2.331F,-19.27F);
			UserCar[PlayerPrefs.GetInt("MySnowTruck")].transform.rotation = Quaternion.Euler(0,230,0);

			MissionText.text = "Drive the Excavator & Take the Snow into the Excavtor and Drop it into Truck Container !";
		}
		else if (PlayerPrefs.GetInt("ParkingPlace") == 9)
		{
			TimeS=115;
			ScoreL=230;
			GetComponent<GameOver>().starscore = 130;

			PlayerPrefs.SetInt("MySnowTruck",3);
			
			foreach(Slider sld in GetComponent<BodyRotation>().RotationSlider)
				sld.gameObject.SetActive(false);
			
			UserCar[PlayerPrefs.GetInt("MySnowTruck")].transform.position = new Vector3(-3.82F,-2.947F,15.18F);
			UserCar[PlayerPrefs.GetInt("MySnowTruck")].transform.rotation = Quaternion.Euler(0,47,0);

			MissionText.text = "Drive the Loader & Load the Snow into Truck !";			
		}
		else if (PlayerPrefs.GetInt("ParkingPlace") == 10)
		{
			TimeS=240;
			ScoreL=500;
			GetComponent<GameOver>().starscore = 265;

			PlayerPrefs.SetInt("MySnowTruck",4);
			
			foreach(Slider sld in GetComponent<BodyRotation>().RotationSlider)
				sld.gameObject.SetActive(false);
			
			UserCar[PlayerPrefs.GetInt("MySnowTruck")].transform.position = new Vector3(-21.975F,-2.468F,-3.61F);
			UserCar[PlayerPrefs.GetInt("MySnowTruck")].transform.rotation = Quaternion.Euler(355,220,0);

			MissionText.text = "Drive the Truck loaded with Snow & Drop the Snow to the Given Place !";		
		}
		else if (PlayerPrefs.GetInt("ParkingPlace") == 11)
		{
			// Marks in PlayerPrefs that level 11 has been started. Level 15 sets its own key the
			// same way.
			PlayerPrefs.SetInt("Level11",1);
			TimeS=100;
			ScoreL=200;
			GetComponent<GameOver>().starscore = 130;

			PlayerPrefs.SetInt("MySnowTruck",1);
			
			foreach(Slider sld in GetComponent<BodyRotation>().RotationSlider)
				sld.gameObject.SetActive(false);
			
			UserCar[PlayerPrefs.GetInt("MySnowTruck")].transform.position = new Vector3(-9.641F,-2.882F,-2.43F);
			UserCar[PlayerPrefs.GetInt("MySnowTruck")].transform.rotation = Quaternion.Euler(0,50,0);
			
			Transform[] tr =LevelRB[PlayerPrefs.GetInt("ParkingPlace")-1].GetComponentsInChildren<Transform>();
			
			foreach( Transform t in tr)
			{
				if(t.gameObject.name == "SnowRoad")
				{
					t.gameObject.tag = "Snow5";
					t.gameObject.GetComponent<MeshRenderer>().enabled = true;
				}
			}

			MissionText.text = "Drive the Excavator & Take the Snow into the Excavtor and Drop it into Truck Container !";
		}
		else if (PlayerPrefs.GetInt("ParkingPlace") == 12)
		{
			TimeS=280;
			ScoreL=560;
			GetComponent<GameOver>().starscore = 320;

			PlayerPrefs.SetInt("MySnowTruck",4);
			
			foreach(Slider sld in GetComponent<BodyRotation>().RotationSlider)
				sld.gameObject.SetActive(false);
			
			UserCar[PlayerPrefs.GetInt("MySnowTruck")].transform.position = new Vector3(2.124F,-3.787F,56.725F);
			UserCar[PlayerPrefs.GetInt("MySnowTruck")].transform.rotation = Quaternion.Euler(0,205,0);

			MissionText.text = "Drive the Truck loaded with Snow & Drop the Snow to the Given Place !";					
		}
		else if (PlayerPrefs.GetInt("ParkingPlace") == 13)
		{
			TimeS=155;
			ScoreL=310;
			GetComponent<GameOver>().starscore = 175;

			PlayerPrefs.SetInt("MySnowTruck",5);

			foreach(Slider sld in GetComponent<BodyRotation>().RotationSlider)
				sld.gameObject.SetActive(false);
			
			UserCar[PlayerPrefs.GetInt("MySnowTruck")].transform.position = new Vector3(16.43F,-2.523F,-4.84F);
			UserCar[PlayerPrefs.GetInt("MySnowTruck")].transform.rotation = Quaternion.Euler(0,340,0);
			MissionText.text = "Drive the Car & Reach to the Target Place !";		
			}
		else if (PlayerPrefs.GetInt("ParkingPlace") == 14)
		{
			TimeS=150;
			ScoreL=300;
			GetComponent<GameOver>().starscore = 175;

			PlayerPrefs.SetInt("MySnowTruck",3);

			foreach(Slider sld in GetComponent<BodyRotation>().RotationSlider)
				sld.gameObject.SetActive(false);

			Transform[] tr =LevelRB[PlayerPrefs.GetInt("ParkingPlace")-1].GetComponentsInChildren<Transform>();
			
			foreach( Transform t in tr)
			{
				if(t.gameObject.name == "SnowRoad")
				{
					t.gameObject.tag = "Snow6";
					t.gameObject.GetComponent<MeshRenderer>().enabled = true;
				}
			}
			
			UserCar[PlayerPrefs.GetInt("MySnowTruck")].transform.position = new Vector3(0.917F,-3.032F,6.742F);
			UserCar[PlayerPrefs.GetInt("MySnowTruck")].transform.rotation = Quaternion.Euler(0,-130,0);
			MissionText.text = "Drive the Loader & Load the Snow And Drop it on Snow Container !";
		}
		else if (PlayerPrefs.GetInt("ParkingPlace") == 15)
		{
			PlayerPrefs.SetInt("Level15",1);
			TimeS=285;
			ScoreL=530;
			GetComponent<GameOver>().starscore = 330;
			
			PlayerPrefs.SetInt("MySnowTruck",1);
			
			foreach(Slider sld in GetComponent<BodyRotation>().RotationSlider)
				sld.gameObject.SetActive(false);
			
			UserCar[PlayerPrefs.GetInt("MySnowTruck")].transform.position = new Vector3(6.36F,-2.331F,-19.27F);
			UserCar[PlayerPrefs.GetInt("MySnowTruck")].transform.rotation = Quaternion.Euler(0,230,0);

			MissionText.text = "Drive the Excavator & Load the Snow into Truck And Drive the Truck to the Destination Place !";
		}



		// Copies the active vehicle's top speed into BGSound, so it must run after the branch
		// above has chosen the vehicle.
		GameObject.Find("forSound").GetComponent<BGSound>().MAXSPEED=UserCar[PlayerPrefs.GetInt("MySnowTruck")].GetComponent<CarDriver>().topSpeed;
		// Runs after the branch has set starscore, so GameOver starts with this level's threshold.
		GetComponent<GameOver>().StartM();
	
		// Each driving component is enabled before its StartMethod is called, so the setup runs on
		// an active component.
		GetComponent<SteeringWheel>().enabled=true;
		GetComponent<EventTriggerSetUp>().enabled=true;
		GetComponent<GameOver>().enabled=true;
		Jscript.enabled=true;
		Jscript.StartMethod();
		GetComponent<SteeringWheel>().StartMethod ();
		GetComponent<EventTriggerSetUp>().StartMethod ();
		// Resets the active vehicle's controls and sets its ParkPlace and TakeSnow flags before
		// the player can drive.
		UserCar[PlayerPrefs.GetInt("MySnowTruck")].GetComponent<CarDriver>().touchUpForword();
		UserCar[PlayerPrefs.GetInt("MySnowTruck")].GetComponent<CarDriver>().touchUpBack();
		UserCar[PlayerPrefs.GetInt("MySnowTruck")].GetComponent<CarDriver>().rev = 3;
		UserCar[PlayerPrefs.GetInt("MySnowTruck")].GetComponent<CarDriver>().ReverseCar();
		UserCar[PlayerPrefs.GetInt("MySnowTruck")].GetComponent<CarDriver>().ParkPlace = true;
		UserCar[PlayerPrefs.GetInt("MySnowTruck")].GetComponent<CarDriver>().TakeSnow = true;

		// Per-level handle objects are found by tag. FindGameObjectWithTag returns null when no
		// active object has the tag, so the tagged object must be active for that level.
		if (PlayerPrefs.GetInt("ParkingPlace") == 2) {
			GameObject handle3 = GameObject.FindGameObjectWithTag("Handle_3");
			handle3.GetComponent<MeshRenderer>().enabled=true;
			handle3.GetComponent<SnowPos>().Reset();
		}
		else if(PlayerPrefs.GetInt("ParkingPlace") == 3 || PlayerPrefs.GetInt("ParkingPlace") == 14)
		{
			GameObject handle4 = GameObject.FindGameObjectWithTag("Handle_4");
			handle4.GetComponent<MeshRenderer>().enabled=false;
			handle4.GetComponent<SnowPos>().Reset();
		}
		else if(PlayerPrefs.GetInt("ParkingPlace") == 4)
		{
			GameObject handle3 = GameObject.FindGameObjectWithTag("Handle_3");
			handle3.GetComponent<MeshRenderer>().enabled=false;
			handle3.GetComponent<SnowPos>().Reset();
		}
		else if(PlayerPrefs.GetInt("ParkingPlace") == 5)
		{
			GameObject handle4 = GameObject.FindGameObjectWithTag("Handle_4");
			handle4.GetComponent<MeshRenderer>().enabled=false;
			handle4.GetComponent<CapsuleCollider>().enabled=false;
			handle4.GetComponent<SnowPos>().Reset();
		}
		else if(PlayerPrefs.GetInt("ParkingPlace") == 7)
		{
			GameObject handle5 = GameObject.FindGameObjectWithTag("Handle_5");
			handle5.GetComponent<MeshRenderer>().enabled=true;
			handle5.GetComponent<CapsuleCollider>().enabled=false;
			handle5.GetComponent<SnowPos>().Reset();
			UserCar[PlayerPrefs.GetInt("MySnowTruck")].GetComponent<CarDriver>().enabled = true;
		}
		else if(PlayerPrefs.GetInt("ParkingPlace") == 8)
		{
			// Level 8 retags the object named "Cube1" with the tag "Cube1".
			GameObject Cube = GameObject.Find("Cube1");
			Cube.tag="Cube1";
			GameObject handle1 = GameObject.FindGameObjectWithTag("Handle_1");
			handle1.GetComponent<MeshRenderer>().enabled=false;
			handle1.GetComponent<CapsuleCollider>().enabled=false;
			handle1.GetComponent<SnowPos>().Reset();
		}
		else if(PlayerPrefs.GetInt("ParkingPlace") == 9)
		{
			GameObject handle4 = GameObject.FindGameObjectWithTag("Handle_4");
			handle4.GetComponent<MeshRenderer>().enabled=true;
			handle4.GetComponent<SnowPos>().Reset();
			// Levels 9, 11 and 15 activate vehicle 4 as a parked second vehicle with driving
			// disabled. The null check adds SnowContainer only once, so repeated starts do not
			// stack components.
			UserCar[4].SetActive(true);
			GameObject handle5 = GameObject.FindGameObjectWithTag("Handle_5");
			handle5.GetComponent<MeshRenderer>().enabled=false;
			handle5.GetComponent<CapsuleCollider>().enabled=false;
			handle5.GetComponent<SnowPos>().Reset();
			UserCar[4].transform.position = new Vector3(-20.943F,-2.594F,-3.407F);
			UserCar[4].transform.rotation = Quaternion.Euler(355,215,0);
			UserCar[4].GetComponent<CarDriver>().enabled = false;
			if(UserCar[4].GetComponent<SnowContainer>() == null)
				UserCar[4].AddComponent<SnowContainer>();
		}
		else if(PlayerPrefs.GetInt("ParkingPlace") == 10)
		{
			GameObject handle5 = GameObject.FindGameObjectWithTag("Handle_5");
			handle5.GetComponent<MeshRenderer>().enabled=true;
			handle5.GetComponent<CapsuleCollider>().enabled=false;
			handle5.GetComponent<SnowPos>().Reset();
			UserCar[PlayerPrefs.GetInt("MySnowTruck")].GetComponent<CarDriver>().enabled = true;
		}
		else if(PlayerPrefs.GetInt("ParkingPlace") == 11)
		{
			GameObject handle1 = GameObject.FindGameObjectWithTag("Handle_1");
			handle1.GetComponent<MeshRenderer>().enabled=false;
			handle1.GetComponent<CapsuleCollider>().enabled=false;
			handle1.GetComponent<SnowPos>().Reset();
			UserCar[4].SetActive(true);
			GameObject handle5 = GameObject.FindGameObjectWithTag("Handle_5");
			handle5.GetComponent<MeshRenderer>().enabled=false;
			handle5.GetComponent<CapsuleCollider>().enabled=false;
			handle5.GetComponent<BoxCollider>().enabled=true;
			handle5.GetComponent<SnowPos>().Reset();
			UserCar[4].transform.position = new Vector3(2.124F,-3.787F,56.725F);
			UserCar[4].transform.rotation = Quaternion.Euler(0,205,0);
			UserCar[4].GetComponent<CarDriver>().enabled = false;
			if(UserCar[4].GetComponent<SnowContainer>() == null)
				UserCar[4].AddComponent<SnowContainer>();
		}
		else if(PlayerPrefs.GetInt("ParkingPlace") == 12)
		{
			GameObject handle5 = GameObject.FindGameObjectWithTag("Handle_5");
			handle5.GetComponent<MeshRenderer>().enabled=true;
			handle5.GetComponent<CapsuleCollider>().enabled=false;
			handle5.GetComponent<SnowPos>().Reset();
			UserCar[PlayerPrefs.GetInt("MySnowTruck")].GetComponent<CarDriver>().enabled = true;
		}
		else if(PlayerPrefs.GetInt("ParkingPlace") == 15)
		{

			GameObject handle1 = GameObject.FindGameObjectWithTag("Handle_1");
			handle1.GetComponent<MeshRenderer>().enabled=true;
			handle1.GetComponent<CapsuleCollider>().enabled=false;
			handle1.GetComponent<SnowPos>().Reset();
			UserCar[4].SetActive(true);
			GameObject handle5 = GameObject.FindGameObjectWithTag("Handle_5");
			handle5.GetComponent<MeshRenderer>().enabled=false;
			handle5.GetComponent<CapsuleCollider>().enabled=false;
			handle5.GetComponent<BoxCollider>().enabled=true;
			handle5.GetComponent<SnowPos>().Reset();
			UserCar[4].transform.position = new Vector3(5.799F,-2.946F,11.324F);
			UserCar[4].transform.rotation = Quaternion.Euler(0,136,0);
			UserCar[4].GetComponent<CarDriver>().enabled = false;
			if(UserCar[4].GetComponent<SnowContainer>() == null)
				UserCar[4].AddComponent<SnowContainer>();
		}

		// The truck body is reset after every vehicle has been placed.
		GetComponent<BodyRotation> ().resetTruckBody ();
		
		// Time stays frozen after setup. Play only begins when TaskCancelClick dismisses the
		// mission alert.
		PlayerPrefs.SetInt("GameOver",123);
		Time.timeScale = 0;
	}
	
	/// <summary>
	/// GetComponentsInChildren returns the root and its active descendants in hierarchy order.
	/// Names are matched against a counter, so only the next expected "Level" name counts. Children
	/// "Level1", "Level3", "Level2" add Level1 and Level2 but skip Level3. All collected groups are
	/// then hidden except the current level's.
	/// </summary>
	void FindRoadBlocks()
	{
		LevelRoadBlocks =LevelBlocks.GetComponentsInChildren<Transform>();
		int i=1;
		foreach (Transform t in LevelRoadBlocks) {
			if(t.name == "Level"+i)
			{
				LevelRB.Add (t);
				i++;
			}
		}
		
		foreach(Transform t in LevelRB)
		t.gameObject.SetActive(false);
		LevelRB[PlayerPrefs.GetInt("ParkingPlace")-1].gameObject.SetActive(true);
	}
	
	/// <summary>
	/// Uses the same ordered name matching as FindRoadBlocks, applied to the parking-place
	/// hierarchy, and leaves only the current level's parking place active.
	/// </summary>
	void FindParkPlace()
	{
		LevelPark =LevelParkingPlace.GetComponentsInChildren<Transform>();
		int i=1;
		foreach (Transform t in LevelPark) {
			if(t.name == "Level"+i)
			{
				LevelPP.Add (t);
				i++;
			}
		}
		
		foreach(Transform t in LevelPP)
		t.gameObject.SetActive(false);
		LevelPP[PlayerPrefs.GetInt("ParkingPlace")-1].gameObject.SetActive(true);
	}

	/// <summary>
	/// Level 1 is always playable, so it skips the unlock check.
	/// </summary>
	public void level1()
	{
		ClickSound ();
				PlayerPrefs.SetInt("ParkingPlace", 1);
				Levels();
	}
	/// <summary>
	/// Each later level starts only when unlockLevel has reached its number. A locked button still
	/// plays the click sound but otherwise does nothing.
	/// </summary>
	public void level2()
	{
		ClickSound ();
		int unlock = PlayerPrefs.GetInt("unlockLevel");
		if(unlock >= 2){
			PlayerPrefs.SetInt("ParkingPlace", 2);
			Levels();
		}	
	}
	public void level3()
	{
		ClickSound ();
		int unlock = PlayerPrefs.GetInt("unlockLevel");
		if(unlock >= 3){
			PlayerPrefs.SetInt("ParkingPlace", 3);
			Levels();
		}	
	}
	public void level4()
	{
		ClickSound ();
		int unlock = PlayerPrefs.GetInt("unlockLevel");
		if(unlock >= 4){
			PlayerPrefs.SetInt("ParkingPlace", 4);
			Levels();
		}	
	}
	public void level5()
	{
		ClickSound ();
		int unlock = PlayerPrefs.GetInt("unlockLevel");
		if(unlock >= 5){
			PlayerPrefs.SetInt("ParkingPlace", 5);
			Levels();
		}	
	}
	public void level6()
	{
		ClickSound ();
		int unlock = PlayerPrefs.GetInt("unlockLevel");
		if(unlock >= 6){
			PlayerPrefs.SetInt("ParkingPlace", 6);
			Levels();
		}	
	}
	public void level7()
	{
		ClickSound ();
		int unlock = PlayerPrefs.GetInt("unlockLevel");
		if(unlock >= 7){
			PlayerPrefs.SetInt("ParkingPlace", 7);
			Levels();
		}	
	}
	public void level8()
	{
		ClickSound ();
		int unlock = PlayerPrefs.GetInt("unlockLevel");
		if(unlock >= 8){
			PlayerPrefs.SetInt("ParkingPlace", 8);
			Levels();
		}	
	}	
	public void level9()
	{
		ClickSound ();
		int unlock = PlayerPrefs.GetInt("unlockLevel");
		if(unlock >= 9){
			PlayerPrefs.SetInt("ParkingPlace", 9);
			Levels();
		}	
	}
	public void level10()
	{
		ClickSound ();
		int unlock = PlayerPrefs.GetInt("unlockLevel");
		if(unlock >= 10){
			PlayerPrefs.SetInt("ParkingPlace", 10);
			Levels();
		}	
	}
	public void level11()
	{
		ClickSound ();
		int unlock = PlayerPrefs.GetInt("unlockLevel");
		if(unlock >= 11){
			PlayerPrefs.SetInt("ParkingPlace", 11);
			Levels();
		}	
	}
	public void level12()
	{
		ClickSound ();
		int unlock = PlayerPrefs.GetInt("unlockLevel");
		if(unlock >= 12){
			PlayerPrefs.SetInt("ParkingPlace", 12);
			Levels();
		}	
	}
	public void level13()
	{
		ClickSound ();
		int unlock = PlayerPrefs.GetInt("unlockLevel");
		if(unlock >= 13){
			PlayerPrefs.SetInt("ParkingPlace", 13);
			Levels();
		}	
	}
	public void level14()
	{
		ClickSound ();
		int unlock = PlayerPrefs.GetInt("unlockLevel");
		if(unlock >= 14){
			PlayerPrefs.SetInt("ParkingPlace", 14);
			Levels();
		}	
	}
	public void level15()
	{
		ClickSound ();
		int unlock = PlayerPrefs.GetInt("unlockLevel");
		if(unlock >= 15){
			PlayerPrefs.SetInt("ParkingPlace", 15);
			Levels();
		}	
	}
	/// <summary>
	/// Levels 16 to 20 use the same unlock check. levelUpValueSet never raises "ParkingPlace" past
	/// 15, and Levels has no per-level branch for them.
	/// </summary>
	public void level16()
	{
		ClickSound ();
		int unlock = PlayerPrefs.GetInt("unlockLevel");
		if(unlock >= 16){
			PlayerPrefs.SetInt("ParkingPlace", 16);
			Levels();
		}	
	}
	public void level17()
	{
		ClickSound ();
		int unlock = PlayerPrefs.GetInt("unlockLevel");
		if(unlock >= 17){
			PlayerPrefs.SetInt("ParkingPlace", 17);
			Levels();
		}	
	}
	public void level18()
	{
		ClickSound ();
		int unlock = PlayerPrefs.GetInt("unlockLevel");
		if(unlock >= 18){
			PlayerPrefs.SetInt("ParkingPlace", 18);
			Levels();
		}	
	}
	public void level19()
	{
		ClickSound ();
		int unlock = PlayerPrefs.GetInt("unlockLevel");
		if(unlock >= 19){
			PlayerPrefs.SetInt("ParkingPlace", 19);
			Levels();
		}	
	}
	public void level20()
	{
		ClickSound ();
		int unlock = PlayerPrefs.GetInt("unlockLevel");
		if(unlock >= 20){
			PlayerPrefs.SetInt("ParkingPlace", 20);
			Levels();
		}	
	}	
	/// <summary>
	/// Flips between the two select pages whichever page is shown. RightClick does the same toggle,
	/// so both buttons move to the other page.
	/// </summary>
	public void LeftClick()
	{
		ClickSound ();
		if(panelPosition == 0)
		{
			Panel1.Play("Panel1Left");
			Panel2.Play("Panel2Left");
			panelPosition=1;
		}
		else
		{
			Panel1.Play("Panel1Right");
			Panel2.Play("Panel2Right");
			panelPosition=0;
		}

		// Both arrow buttons are blocked for one second so panelPosition cannot flip again while a
		// slide is still playing.
		StartCoroutine("DisableButton");
	}
	public void RightClick()
	{

		ClickSound ();
		if(panelPosition == 1)
		{
			Panel2.Play("Panel2Right");
			Panel1.Play("Panel1Right");
			panelPosition=0;

		}
		else
		{
			Panel2.Play("Panel2Left");
			Panel1.Play("Panel1Left");
			panelPosition=1;

		}
		StartCoroutine("DisableButton");
	}

	/// <summary>
	/// Runs on scaled time. The buttons become interactable again after one second of game time.
	/// </summary>
	IEnumerator DisableButton()
	{
		Left.interactable=false;
		Right.interactable=false;
		
		yield return new WaitForSeconds(1);
		
		Left.interactable=true;
		Right.interactable=true;

		StopCoroutine("DisableButton");
	}
}
