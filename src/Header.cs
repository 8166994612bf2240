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

		float showPercentX = parentsize.rect.width / (float)(1032);
		float showPercentY = parentsize.rect.height / (float)(600);
		float showPercen = 0;
		
		
		if(showPercentX< showPercentY)
		{
			showPercen = showPercentX;
		}else {
			showPercen = showPercentY;
		}
		
		gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2 (parentsize.rect.width, realheight * showPercen);


	}
    
}
