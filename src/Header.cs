/*
 * Each frame, sets this bar to its parent's full width, with a height of realheight scaled by the
 * smaller of width/1032 and height/600.
 */
using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Simple Bar scaler.
/// </summary>


public class Header : MonoBehaviour {
    
	public RectTransform parentsize;
    public float realwidth ;
    public float realheight;

	void Update() {

		float showPercentX = parentsize.rect.width / 1032f;
		float showPercentY = parentsize.rect.height / 600f;
		float showPercen = 0;
		
		
		// A 2064x600 parent gives scales of 2 and 1, so the height stays at realheight.
		if(showPercentX< showPercentY)
		{
			showPercen = showPercentX;
		}else {
			showPercen = showPercentY;
		}
		
		gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2 (parentsize.rect.width, realheight * showPercen);


	}
    
}
