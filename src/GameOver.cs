using UnityEngine;
using System.Collections;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;


    public class GameOver : MonoBehaviour {

    public Text YourTime;
	public Text YourScore;
	public Canvas levelcompleted;
    int scoresecond;
    
    
    public RawImage stars;
	public Texture[] starsT;

    
    public int  starscore;
    int tTime;
    
    
    int scoreH;
    int scoreL;


  
  
      public void StartM()
    {
        levelcompleted.enabled = false;
        //------------------------------

        scoreL = GetComponent<PlayArea>().TimeS;

    }
    void Update()
    {
        
        

    }

    public void gameover() 
    {
		
       
      
        GameObject camera1;
        camera1 = GameObject.Find("MainCamera");

        PlayArea Playarea = camera1.GetComponent<PlayArea>();
        Playarea.StopCoroutine("GoTimer");
        scoresecond =  scoreL - Playarea.TimeS;

        
        GameObject SoundPlayScore = GameObject.Find("forSound");
        BGSound SoundPlayLevelScript = SoundPlayScore.GetComponent<BGSound>();
        SoundPlayLevelScript.StopCarEngineSound();
        SoundPlayLevelScript.CarEngineStop();
        //------------------------------
        
        int PlaceCounterGame = PlayerPrefs.GetInt("ParkingPlace");
        string PlaceCounterGameString = ""+PlaceCounterGame; 
        
          if(Playarea.ScoreL>2)
        {
           scoreH = (int)(scoresecond * Playarea.ScoreL/3 * 1.05f);
        }
        else
        {
           scoreH = (int)(scoresecond * 1 * 1.05f);
        }
         
           
        int ty = PlayerPrefs.GetInt("LowestTime"+PlaceCounterGameString);
        
        if (ty == 0)
        {

            PlayerPrefs.SetInt("LowestTime" + PlaceCounterGameString, scoresecond);


        }

        if (scoresecond < PlayerPrefs.GetInt("LowestTime"+PlaceCounterGameString))
        {
            


            PlayerPrefs.SetInt("LowestTime" + PlaceCounterGameString, scoresecond);


        }

        int a = starscore / 2;
            int b = a / 2;
        
        
            if (scoresecond <= a)
            {

            if(PlayerPrefs.GetInt("StarScore"+PlaceCounterGameString)<3)
            {

                 PlayerPrefs.SetInt("StarScore"+PlaceCounterGameString, 3);
            }
            

            PlayerPrefs.SetInt("Stars", 3);

            }
            else if (scoresecond <= a + b)
            {
              
             if(PlayerPrefs.GetInt("StarScore"+PlaceCounterGameString)<2)
            {

                 PlayerPrefs.SetInt("StarScore"+PlaceCounterGameString, 2);
            }
            PlayerPrefs.SetInt("Stars", 2);

            }
              else
              {
                
             if(PlayerPrefs.GetInt("StarScore"+PlaceCounterGameString)<1)
            {

                 PlayerPrefs.SetInt("StarScore"+PlaceCounterGameString, 1);

            }

            PlayerPrefs.SetInt("Stars", 1);    
              }

        StartCoroutine("StarImages");
        StartCoroutine("YourTimer");
        StartCoroutine("YourscoreTimer");


        levelcompleted.enabled = true;

        
       
    }



 

  IEnumerator StarImages()
  {
      int value = PlayerPrefs.GetInt("Stars");
      for (int a = 0; a < value; a++)
      {
          stars.texture = starsT[a];
          //---------------sound---------------
          int soundValue = PlayerPrefs.GetInt("soundImage");

          if (soundValue != 1)
          {
              GameObject SoundObject = GameObject.Find("forSound");
              BGSound SoundScript = SoundObject.GetComponent<BGSound>();
              SoundScript.StarSoundPlay();

          }
          //-------------------------------
          yield return new WaitForSeconds(0.7f);
      }
      yield return new WaitForSeconds(2f);
      StopCoroutine("StarImages");
  }
  
  
   IEnumerator YourTimer()
    {
       int minutes = scoresecond/60;
        int seconds = scoresecond%60;
        for(int i=0; i<minutes; i++)
        {        
            yield return new WaitForSeconds(0.1f);
            YourTime.text =  i.ToString("00") + ":";
        }
        for(int j=0; j<=seconds; j++)
        {
            yield return new WaitForSeconds(0.01f);
            YourTime.text = minutes.ToString("00") + ":" + j.ToString("00") ;
             
        }
        
        StopCoroutine("YourTimer");
        
    }
    
    IEnumerator YourscoreTimer()
    {
        int scorecounter = scoreH;
        
        for(int i=0; i<=scorecounter; i++)
        {
            yield return new WaitForSeconds(0.01f);
            YourScore.text = i.ToString();
            
            i = i + 111;
        }
        YourScore.text = scorecounter.ToString();
        StopCoroutine("YourscoreTimer");
    }
    
  
}
