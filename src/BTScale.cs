/*
 * Sizes this element to realwidth by realheight, scaled by the smaller of the parent's width/1032
 * and height/600 ratios so its aspect ratio holds.
 */
using UnityEngine;
public class BTScale : MonoBehaviour {
   
	public RectTransform parentsize;
    public float realwidth;
    public float realheight;
	void Update () {
       
      //1032x600
        float widthRatio = parentsize.rect.width/1032f;
        float heightRatio = parentsize.rect.height/600f;
        // For example, a 2064x900 parent gives ratios 2 and 1.5, so 1.5 is used.
        float rwRate    =0;
        if(widthRatio < heightRatio)
        {
            rwRate = widthRatio;
        }else{
            rwRate = heightRatio;
        }
        gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(realwidth*rwRate, realheight*rwRate);
    
   }
   
}
