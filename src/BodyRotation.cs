/*
 * Lets press-and-hold sliders swing nine snow plow truck parts one degree per step. touchdownN
 * starts coroutine RotBodyCRN. That loop reads the part's local Euler angle, reinterprets it into
 * a workable range, and rotates one step in the direction the slider is pushed away from its 0.5
 * centre, until a limit is reached. touchupN recentres the slider and stops the loop, and
 * resetTruckBody hands every part to its HandlePos.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class BodyRotation : MonoBehaviour {

	/// <summary>
	/// Needs at least nine sliders; slider N drives SnowPlowTruckBody(N+1).
	/// </summary>
	public Slider[] RotationSlider;
	public GameObject SnowPlowTruckBody1;
	public GameObject SnowPlowTruckBody2;
	public GameObject SnowPlowTruckBody3;
	public GameObject SnowPlowTruckBody4;
	public GameObject SnowPlowTruckBody5;
	public GameObject SnowPlowTruckBody6;
	public GameObject SnowPlowTruckBody7;
	public GameObject SnowPlowTruckBody8;
	public GameObject SnowPlowTruckBody9;


	IEnumerator RotBodyCR0 ()  
	{
		
		while(true)
		{
			// Each pass waits 0.1 s, so one degree per step gives about 10 degrees per second
			// while the slider is held.
			yield return new WaitForSeconds (0.1f);

			// The angle is truncated to an int, then readings from 270 to 360 are shifted down by
			// 360 to make the yaw signed: 300 becomes -60.
			int TempYY = (int)SnowPlowTruckBody1.transform.localEulerAngles.y;	

			if(SnowPlowTruckBody1.transform.localEulerAngles.y >= 270)
			{
				if(SnowPlowTruckBody1.transform.localEulerAngles.y <= 360)
				{	
					TempYY += -360;
				}
			}	
			// Above centre it steps negative until -90, below centre it steps positive until 90,
			// and exactly 0.5 does nothing.
			if(RotationSlider[0].value > 0.5)
			{
					if(TempYY > -90)
					{
						SnowPlowTruckBody1.transform.Rotate(0,-1,0);
					}
			}else if(RotationSlider[0].value < 0.5)
			{

				if(TempYY < 90)
				{
					SnowPlowTruckBody1.transform.Rotate(0,1,0);
				}
			}
		}	
	}

	IEnumerator RotBodyCR1 ()  
	{
		
		while(true)
		{
			yield return new WaitForSeconds (0.1f);
			
			// There is no signed remap here. A reading of 0 counts as 360 in both branches, so
			// raising stops on reaching 0 and lowering runs from 360 down to 335, a 25-degree
			// window below zero.
			int TempXX = (int)SnowPlowTruckBody2.transform.localEulerAngles.x;	
				
					if(RotationSlider[1].value > 0.5)
					{
						if(TempXX <= 0)
						{
							TempXX = 360;
						}	
						if(TempXX < 360)
						{
							SnowPlowTruckBody2.transform.Rotate(1,0,0);
						}
					}	else if(RotationSlider[1].value < 0.5)
					{
						if(TempXX == 0)
						{
							TempXX = 360;
						}	
						if(TempXX > 335)
						{
								SnowPlowTruckBody2.transform.Rotate(-1,0,0);
						}	
					}

			
		}
		
		
	}
	IEnumerator RotBodyCR2 ()  
	{
		
		while(true)
		{
			yield return new WaitForSeconds (0.1f);
			
			int TempXX = (int)SnowPlowTruckBody3.transform.localEulerAngles.x;	
		
				
				// Raising steps up while the reading is above 0. Lowering treats 0 as 360 and
				// steps down while above 270, so the part moves between 270 and 360.
				if(RotationSlider[2].value > 0.5)
				{
					if(TempXX > 0)
					{
						SnowPlowTruckBody3.transform.Rotate(1,0,0);
						
					}
					
				}else if(RotationSlider[2].value < 0.5)
				{
					if(TempXX == 0)
					{
						TempXX = 360;
					}	
					if(TempXX > 270)
					{
						SnowPlowTruckBody3.transform.Rotate(-1,0,0);
					
					}
				}
			
		}
		
		
	}
	IEnumerator RotBodyCR3 ()  
	{
		
		while(true)
		{
			yield return new WaitForSeconds (0.1f);
			
			int TempXX = (int)SnowPlowTruckBody4.transform.localEulerAngles.x;	
				
			// Uses the same signed remap as RotBodyCR0, here on x, which keeps the part between
			// about -50 and 50 degrees.
			if(SnowPlowTruckBody4.transform.localEulerAngles.x >= 270)
			{
				if(SnowPlowTruckBody4.transform.localEulerAngles.x <= 360)
				{	
					TempXX += -360;
				}
			}	
			if(RotationSlider[3].value > 0.5)
			{
				if(TempXX < 50)
				{
					SnowPlowTruckBody4.transform.Rotate(1,0,0);
				}	
			}else if(RotationSlider[3].value < 0.5)
			{
				if(TempXX > -50)
				{
					SnowPlowTruckBody4.transform.Rotate(-1,0,0);
				}			
			}
			
		}
		
		
	}
	IEnumerator RotBodyCR4 ()  
	{
		
		while(true)
		{
			yield return new WaitForSeconds (0.1f);
			
			int TempXX = (int)SnowPlowTruckBody5.transform.localEulerAngles.x;	
				
					// Lowering treats readings 0 and 1 as 360 and steps down to 310. Raising steps
					// up while the reading is above 0, which brings it back toward 0.
					if(RotationSlider[4].value > 0.5)
					{
						if(TempXX > 0)
						{
							SnowPlowTruckBody5.transform.Rotate(1,0,0);
							
						}
						
					}else if(RotationSlider[4].value < 0.5)
					{
						if(TempXX < 2)
						{
							TempXX = 360;
						}	
						
						if(TempXX > 310)
						{
							SnowPlowTruckBody5.transform.Rotate(-1,0,0);
						
						}
					}

			
		}
		
		
	}
	IEnumerator RotBodyCR5 ()  
	{
		
		while(true)
		{
			yield return new WaitForSeconds (0.1f);
			
			int TempXX = (int)SnowPlowTruckBody6.transform.localEulerAngles.x;	
						
					// Works like RotBodyCR4, except that readings below 5 count as 360 when
					// lowering.
					if(RotationSlider[5].value > 0.5)
					{
						if(TempXX > 0)
						{
							SnowPlowTruckBody6.transform.Rotate(1,0,0);
							
						}
						
					}else if(RotationSlider[5].value < 0.5)
					{
						if(TempXX < 5)
						{
							TempXX = 360;
						}	
						
						if(TempXX > 310)
						{
							SnowPlowTruckBody6.transform.Rotate(-1,0,0);
						
						}
					}
				
			
		}
		
		
	}
	IEnumerator RotBodyCR6 ()  
	{
		
		while(true)
		{
			yield return new WaitForSeconds (0.1f);
			
			int TempXX = (int)SnowPlowTruckBody7.transform.localEulerAngles.x;	
						
					// Uses a positive-only range: raising climbs to 80 and lowering returns to 0.
					if(RotationSlider[6].value > 0.5)
					{
						if(TempXX < 80)
						{
							SnowPlowTruckBody7.transform.Rotate(1,0,0);		
						}
						
					}else if(RotationSlider[6].value < 0.5)
					{
						if(TempXX > 0)
						{
							SnowPlowTruckBody7.transform.Rotate(-1,0,0);
						
						}
					}
			
		}
		
		
	}
	IEnumerator RotBodyCR7 ()  
	{
		
		while(true)
		{
			yield return new WaitForSeconds (0.1f);
			
			int TempXX = (int)SnowPlowTruckBody8.transform.localEulerAngles.x;	
		
				
					// Works like RotBodyCR2, with a lower limit of 300.
					if(RotationSlider[7].value > 0.5)
					{
						if(TempXX > 0)
						{
							SnowPlowTruckBody8.transform.Rotate(1,0,0);
							
						}
						
					}else if(RotationSlider[7].value < 0.5)
					{
						if(TempXX == 0)
						{
							TempXX = 360;
						}	
						
						if(TempXX > 300)
						{
							SnowPlowTruckBody8.transform.Rotate(-1,0,0);
						
						}
					}
			
			
		}
		
		
	}
	IEnumerator RotBodyCR8 ()  
	{
		
		while(true)
		{
			yield return new WaitForSeconds (0.1f);
			
			int TempXX = (int)SnowPlowTruckBody9.transform.localEulerAngles.x;	
			
				
					// Directions are reversed. Above centre lowers toward 250, reading 0 as 360;
					// below centre raises while the reading is above 0.
					if(RotationSlider[8].value > 0.5)
					{
						if(TempXX == 0)
						{
							TempXX = 360;
						}	
						if(TempXX > 250)
						{
							SnowPlowTruckBody9.transform.Rotate(-1,0,0);
							
						}
						
					}else if(RotationSlider[8].value < 0.5)
					{
						if(TempXX > 0)
						{
							SnowPlowTruckBody9.transform.Rotate(1,0,0);
							
						}	
						
					}
			
			
		}
		
		
	}



	public void touchdown0 () {
		// The coroutine is started by name so that touchup0 can stop it with StopCoroutine using
		// the same name.
		StartCoroutine("RotBodyCR0");
	}

	public void touchup0 () {
		
		// Recentring to 0.5 puts the slider in the neutral state, where neither branch of the
		// coroutine rotates.
		RotationSlider [0].value = 0.5f;
		StopCoroutine("RotBodyCR0");
	}
	public void touchdown1() {
		StartCoroutine("RotBodyCR1");
	}
	
	public void touchup1 () {

		RotationSlider [1].value = 0.5f;
		StopCoroutine("RotBodyCR1");
	}

	public void touchdown2() {
		StartCoroutine("RotBodyCR2");
	}
	
	public void touchup2 () {

		RotationSlider [2].value = 0.5f;
		StopCoroutine("RotBodyCR2");
	}


	public void touchdown3 () {
		StartCoroutine("RotBodyCR3");
	}
	
	public void touchup3 () {
		
		RotationSlider [3].value = 0.5f;
		StopCoroutine("RotBodyCR3");
	}
	
	public void touchdown4 () {
		StartCoroutine("RotBodyCR4");
	}
	
	public void touchup4 () {
		
		RotationSlider [4].value = 0.5f;
		StopCoroutine("RotBodyCR4");
	}

	public void touchdown5 () {
		StartCoroutine("RotBodyCR5");
	}
	
	public void touchup5 () {
		
		RotationSlider [5].value = 0.5f;
		StopCoroutine("RotBodyCR5");
	}
	
	public void touchdown6 () {
		StartCoroutine("RotBodyCR6");
	}
	
	public void touchup6 () {
		
		RotationSlider [6].value = 0.5f;
		StopCoroutine("RotBodyCR6");
	}
	
	public void touchdown7 () {
		StartCoroutine("RotBodyCR7");
	}
	
	public void touchup7 () {
		
		RotationSlider [7].value = 0.5f;
		StopCoroutine("RotBodyCR7");
	}
	public void touchdown8 () {
		StartCoroutine("RotBodyCR8");
	}
	
	public void touchup8 () {
		
		RotationSlider [8].value = 0.5f;
		StopCoroutine("RotBodyCR8");
	}

	/// <summary>
	/// Calls HandlePos.Reset on all nine parts, so every part must carry a HandlePos component.
	/// </summary>
	public void resetTruckBody() {
		
		SnowPlowTruckBody1.GetComponent<HandlePos>().Reset ();
		SnowPlowTruckBody2.GetComponent<HandlePos>().Reset ();
		SnowPlowTruckBody3.GetComponent<HandlePos>().Reset ();
		SnowPlowTruckBody4.GetComponent<HandlePos>().Reset ();
		SnowPlowTruckBody5.GetComponent<HandlePos>().Reset ();
		SnowPlowTruckBody6.GetComponent<HandlePos>().Reset ();
		SnowPlowTruckBody7.GetComponent<HandlePos>().Reset ();
		SnowPlowTruckBody8.GetComponent<HandlePos>().Reset ();
		SnowPlowTruckBody9.GetComponent<HandlePos>().Reset ();
	
	}
}
