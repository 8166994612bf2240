/*
 * Menu screen controller: its public methods are button handlers that play a click sound, then
 * load the Loading scene, quit, open the privacy page, or ask the ad object for the more-games and
 * rate links. Music state lives in PlayerPrefs: sound1 is 1 when muted, soundImage mirrors it for
 * the icon, and allSound marks that a choice was saved. Awake restores that state on each load
 * through VolumeONOFF.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

public class SelectCar : MonoBehaviour {
    public RawImage MusicOnOff;
    public Texture[] MusicT;

	// Use this for initialization
	void Awake () {
        Time.timeScale = 1;


        // FCheck reads 0 until it is first written. Trace of a first run: musicOnOff sees sound1
        // as 0, so it mutes and writes 1s, then the next two lines reset sound1 and soundImage to
        // 0, and because allSound is now 1, VolumeONOFF starts the music.
        int FCheck = PlayerPrefs.GetInt("FCheck");
        if (FCheck == 0)
        {
            musicOnOff();
            PlayerPrefs.SetInt("FCheck", 50);
            PlayerPrefs.SetInt("sound1", 0);
            PlayerPrefs.SetInt("soundImage", 0);
        }
        int allSound = PlayerPrefs.GetInt("allSound");
        if (allSound == 1)
        {
            VolumeONOFF();
        }

    }
	
	// Update is called once per frame
	void Update () {
	
	}


    //CLICK SOUND
    void ClickSound()
    {
        // The click is skipped while sound1 is 1, and the scene needs an object named forSound
        // carrying BGSound.
        int sound1 = PlayerPrefs.GetInt("sound1");

        if (sound1 != 1)
        {
            GameObject forsound = GameObject.Find("forSound");
            BGSound playSound = forsound.GetComponent<BGSound>();
            playSound.BTEffect();
        }
    }

  

    //MORE GAMES
    public void moregameclick()
    {

         ClickSound();
        // The scene needs an object named Add carrying GoogleMobileAdsDemoScript, and rateusclick
        // relies on the same object.
        GameObject admobInstance = GameObject.Find("Add");
        GoogleMobileAdsDemoScript admobScript = admobInstance.GetComponent<GoogleMobileAdsDemoScript>();
        admobScript.MoreGamesLink();
    }

    //PLAY BUTTON
    public void Play()
    {
        ClickSound();
        Application.LoadLevel("Loading");
    }

    //EXIT
    public void Exit()
    {
        ClickSound();
        Application.Quit();
    }

    //RATE US
    public void rateusclick()
    {
        ClickSound();
        GameObject admobInstance = GameObject.Find("Add");
        GoogleMobileAdsDemoScript admobScript = admobInstance.GetComponent<GoogleMobileAdsDemoScript>();
        admobScript.RateUsLink();
    }

    //MUSIC ON OFF
    public void musicOnOff()
    {
        ClickSound();
        int stop = PlayerPrefs.GetInt("sound1");


        if (stop == 0)
        {

            GameObject forSound = GameObject.Find("forSound");
            BGSound playSound = forSound.GetComponent<BGSound>();
            playSound.bgStop();
            playSound.playAreaStop();
            MusicOnOff.texture = MusicT[0];
            PlayerPrefs.SetInt("sound1", 1);
            // Both branches set allSound to 1, so after any toggle, Awake calls VolumeONOFF on
            // every later load.
            PlayerPrefs.SetInt("allSound", 1);

            PlayerPrefs.SetInt("soundImage", 1);

        }
        else
        {
            GameObject forSound = GameObject.Find("forSound");
            BGSound playSound = forSound.GetComponent<BGSound>();
            playSound.bgPlay();
            playSound.playAreaStop();
            MusicOnOff.texture = MusicT[1];
            PlayerPrefs.SetInt("sound1", 0);
            PlayerPrefs.SetInt("allSound", 1);

            PlayerPrefs.SetInt("soundImage", 0);

        }
    }

    //VOLUME ON OFF
    public void VolumeONOFF()
    {
        // This reads soundImage rather than sound1 and applies it without writing PlayerPrefs;
        // MusicT[0] is the muted icon and MusicT[1] the playing one.
        int ImageSoundOnOff = PlayerPrefs.GetInt("soundImage");

        if (ImageSoundOnOff != 1)
        {
            GameObject forSound = GameObject.Find("forSound");
            BGSound playSound = forSound.GetComponent<BGSound>();
            playSound.bgPlay();
            playSound.playAreaStop();
            MusicOnOff.texture = MusicT[1];
        }
        else
        {
            GameObject forSound = GameObject.Find("forSound");
            BGSound playSound = forSound.GetComponent<BGSound>();
            playSound.bgStop();
            playSound.playAreaStop();
            MusicOnOff.texture = MusicT[0];
        }
    }

    public void PrivacyPolicyClick()
    {
        ClickSound();
        Application.OpenURL("http://games.example/Privacy_policy.php");
    }
}
