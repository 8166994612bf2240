/*
 * Loads PlayArea in the background with activation held back, fills LevelSCR over 100 steps of 0.1
 * s, then lets the scene activate.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Loading : MonoBehaviour {
    public Image LevelSCR;
	private AsyncOperation playAreaLoad;
    private AsyncOperation ASY1;
    private float COUNTER = 0;
    void Start()
    {
        // WaitForSeconds uses scaled time, so a timeScale of 0 left by an earlier scene would
        // stall the counter.
        Time.timeScale = 1;
		playAreaLoad = Application.LoadLevelAsync("PlayArea");
        playAreaLoad.allowSceneActivation = false;
        StartCoroutine("StartCounter");
    }
   

   
    IEnumerator StartCounter()
    {
        while (true)
        {
       
              yield return new WaitForSeconds(.1f);
        COUNTER++;

        LevelSCR.fillAmount = COUNTER/100;

            if (COUNTER >= 100)
            {
              
                StopCoroutine("StartCounter");
                
               playAreaLoad.allowSceneActivation = true;
                
            }
            
        }
        
    }
}
