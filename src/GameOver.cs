/*
 * Ends a level. gameover stops the play timer and turns the elapsed seconds into a score, a best
 * time and a one-to-three star rating kept in PlayerPrefs. It then starts three coroutines that
 * animate the stars, time and score, and shows the level-completed canvas. StartM must run first,
 * because it hides the canvas and captures the starting TimeS that elapsed time is measured from.
 */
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
    int startTime;


  
  
      public void StartM()
    {
        levelcompleted.enabled = false;
        //------------------------------

        startTime = GetComponent<PlayArea>().TimeS;

    }
    void Update()
    {
        
        

    }

    public void gameover() 
    {
		
       
      
        PlayArea Playarea = GameObject.Find("MainCamera").GetComponent<PlayArea>();
        Playarea.StopCoroutine("GoTimer");
        // Elapsed time is the drop in TimeS since StartM: 180 at start and 120 now gives 60.
        scoresecond =  startTime - Playarea.TimeS;

        
        BGSound bgSound = GameObject.Find("forSound").GetComponent<BGSound>();
        bgSound.StopCarEngineSound();
        bgSound.CarEngineStop();
        //------------------------------
        
        int level = PlayerPrefs.GetInt("ParkingPlace");
        
          // Example: 60 seconds with ScoreL 6 gives 60*6/3*1.05 = 126; at ScoreL 2 or below the
          // factor is 1, giving 63.
          if(Playarea.ScoreL>2)
        {
           scoreH = (int)(scoresecond * Playarea.ScoreL/3 * 1.05f);
        }
        else
        {
           scoreH = (int)(scoresecond * 1 * 1.05f);
        }
         
           
        int lowestTime = PlayerPrefs.GetInt("LowestTime"+level);
        
        // An unset key reads as 0, so the first completion stores its time; later runs replace it
        // only with a smaller one.
        if (lowestTime == 0)
        {

            PlayerPrefs.SetInt("LowestTime" + level, scoresecond);


        }

        if (scoresecond < PlayerPrefs.GetInt("LowestTime"+level))
        {
            


            PlayerPrefs.SetInt("LowestTime" + level, scoresecond);


        }

        // Thresholds are half of starscore and three quarters of it, by integer division;
        // starscore 120 gives 3 stars up to 60 s, 2 up to 90 s, else 1.
        int a = starscore / 2;
            int b = a / 2;
        
        
            if (scoresecond <= a)
            {

            // The per-level StarScore only ever rises, while Stars holds this run's rating for
            // StarImages.
            if(PlayerPrefs.GetInt("StarScore"+level)<3)
            {

                 PlayerPrefs.SetInt("StarScore"+level, 3);
            }
            

            PlayerPrefs.SetInt("Stars", 3);

            }
            else if (scoresecond <= a + b)
            {
              
             if(PlayerPrefs.GetInt("StarScore"+level)<2)
            {

                 PlayerPrefs.SetInt("StarScore"+level, 2);
            }
            PlayerPrefs.SetInt("Stars", 2);

            }
              else
              {
                
             if(PlayerPrefs.GetInt("StarScore"+level)<1)
            {

                 PlayerPrefs.SetInt("StarScore"+level, 1);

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
      // Shows starsT[0] through starsT[Stars-1] in turn, so starsT needs three textures; the sound
      // is skipped when soundImage is 1.
      for (int a = 0; a < value; a++)
      {
          stars.texture = starsT[a];
          //---------------sound---------------
          int soundValue = PlayerPrefs.GetInt("soundImage");

          if (soundValue != 1)
          {
              GameObject.Find("forSound").GetComponent<BGSound>().StarSoundPlay();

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
        // For 75 seconds this shows 00: first, then counts from 01:00 to 01:15.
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
            
            // With the loop's own increment, i steps by 112 (0, then 112 for a score of 126); the
            // line after the loop shows the exact total.
            i = i + 111;
        }
        YourScore.text = scorecounter.ToString();
        StopCoroutine("YourscoreTimer");
    }
    
  
}
