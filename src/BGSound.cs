/*
 * A single audio controller that persists across scenes plays the game's music, button, star and
 * engine sounds. Other code writes CurentSpeed and IsACCELARATING. After StartCarEngineSound,
 * Update turns that speed into pitch and volume for four layered engine loops. After
 * CarEnginePlay, FixedUpdate turns it into the pitch of the single EngineSound.
 */
using UnityEngine;
using UnityEngine.UI;
public class BGSound : MonoBehaviour{

	public AudioSource BackGroundSound, BTSound, playarea1,EngineSound, BusIdle, StarSound, HighAcc, LowAcc,HighDicc, LowDicc;
	bool EngineSoundOnOff;
	public bool IsACCELARATING;
	public float CurentSpeed;
	public int MAXSPEED = 270;
	public bool liver;

	private static BGSound instance = null;
	public static BGSound Instance{
		get{return instance;}
	}
	/// <summary>
	/// A later copy destroys its own GameObject and returns, so only the first instance is kept and
	/// carried across scene loads.
	/// </summary>
	void Awake(){
		if(instance != null && instance != this){
			Destroy(this.gameObject);
			return;
		}else{
			instance = this;
		}
		DontDestroyOnLoad(this.gameObject);
	}

	void Start(){
	
		// Doppler stays off until StartCarEngineSound turns it on, and StopCarEngineSound turns it
		// off again.
		HighAcc.minDistance = 5;
		LowAcc.minDistance = 5;
		HighDicc.minDistance = 5;
		LowDicc.minDistance = 5;
		
		HighAcc.dopplerLevel = 0;
		LowAcc.dopplerLevel = 0;
		HighDicc.dopplerLevel = 0;
		LowDicc.dopplerLevel = 0;
		
	}

	void FixedUpdate(){
		
		if(liver){
			
			
			EngineSound.pitch = CurentSpeed/MAXSPEED;
			
		}
		
	}
	void Update(){
		if(EngineSoundOnOff){
			// Low loops use twice the pitch ratio of the high ones: at speed 135 of 270 they reach
			// pitch 1.0 while the high loops are at 0.5.
			LowAcc.pitch = CurentSpeed / MAXSPEED * 2;
			LowDicc.pitch = CurentSpeed / MAXSPEED *2;
			
			HighAcc.pitch = CurentSpeed / MAXSPEED;
			HighDicc.pitch = CurentSpeed / MAXSPEED;
			
			HighAcc.volume = CurentSpeed / MAXSPEED ;
			HighDicc.volume = 1 - CurentSpeed / MAXSPEED;
			if(IsACCELARATING){
				// MAXSPEED/2 is integer 135, so at speed 67.5 both low loops get volume 0.5. Above
				// 135 they keep whatever volume was last set.
				if(CurentSpeed <= MAXSPEED / 2){
					LowAcc.volume = CurentSpeed / (MAXSPEED/2);
					LowDicc.volume = 1- CurentSpeed / (MAXSPEED /2);
				}
			}else{
				LowAcc.volume = 0;
				LowDicc.volume = 0; 
			}
		}//if(EngineSoundOnOff) : End
	
	}//void Update() : End
	public void bgPlay(){
		BackGroundSound.Play ();
		
	}
	
	public void bgStop(){
		BackGroundSound.Stop ();
		
	}
	
	public void playAreaPlay(){
		playarea1.Play ();
		
	}

	public void playAreaStop(){
		playarea1.Stop ();
		
	}
	public void BTEffect()
	{
	BTSound.Play();
	}
	public void CarEnginePlay()
	{
		liver = true ;
		EngineSound.Play();
	}
	public void CarEngineStop()
	{
		liver = false ;
		EngineSound.Stop();
	}
	
	public void StarSoundPlay()
	{
		StarSound.Play();
	}
	
	
	public void StartCarEngineSound()
	{
		HighAcc.dopplerLevel = 1;
		LowAcc.dopplerLevel = 1;
		HighDicc.dopplerLevel = 1;
		LowDicc.dopplerLevel = 1;
		HighAcc.Play();
		LowAcc.Play();
		HighDicc.Play();
		LowDicc.Play();
		EngineSoundOnOff = true;
	}
	
	public void StopCarEngineSound()
	{
		HighAcc.dopplerLevel = 0;
		LowAcc.dopplerLevel = 0;
		HighDicc.dopplerLevel = 0;
		LowDicc.dopplerLevel = 0;
		HighAcc.Stop();
		LowAcc.Stop();
		HighDicc.Stop();
		LowDicc.Stop();
		EngineSoundOnOff = false;
	}
	
	


}
