/*
 * Copies the parentsize panel's width and height onto this object's RectTransform every frame.
 */
using UnityEngine;
public class BGScale : MonoBehaviour {
   
	public RectTransform parentsize;
	void Update () {
       gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(parentsize.rect.width, parentsize.rect.height);
   }
}
