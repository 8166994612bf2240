/*
 * The on-screen steering wheel on MainCamera. StartMethod picks the driven truck and hooks
 * PointerDown, Drag and PointerUp on UI_Element's EventTrigger once. Dragging turns the wheel by the
 * change in the pointer's angle about the wheel's centre, clockwise to the right, up to
 * maximumSteeringAngle; released, it returns to centre at wheelReleasedSpeed degrees a second. Each
 * frame the turn goes to the truck's CarDriver as its steer (30 at full turn), negative to the left.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System.Collections.Generic;

public class SteeringWheel : MonoBehaviour {

	public Graphic UI_Element;
	public float maximumSteeringAngle = 200f;
	public float wheelReleasedSpeed = 300f;
	public float wheelAngle;
	public GameObject go;
	float wheelPrevAngle;
	bool wheelBeingHeld;
	bool hooked;

	public void StartMethod () {
		go = GetComponent<PlayArea>().UserCar[PlayerPrefs.GetInt("MySnowTruck")];
		if (!hooked) {
			InitEventsSystem();
			hooked = true;
		}
	}

	void InitEventsSystem () {
		EventTrigger mMyTrigger = UI_Element.gameObject.GetComponent<EventTrigger>();
		if (mMyTrigger == null)
			mMyTrigger = UI_Element.gameObject.AddComponent<EventTrigger>();
		AddEntry(mMyTrigger, EventTriggerType.PointerDown, PressEvent);
		AddEntry(mMyTrigger, EventTriggerType.Drag, DragEvent);
		AddEntry(mMyTrigger, EventTriggerType.PointerUp, ReleaseEvent);
	}

	void AddEntry (EventTrigger trigger, EventTriggerType type, UnityEngine.Events.UnityAction<BaseEventData> callback) {
		EventTrigger.Entry entry = new EventTrigger.Entry();
		entry.eventID = type;
		entry.callback.AddListener(callback);
		trigger.triggers.Add(entry);
	}

	float PointerAngle (BaseEventData eventData) {
		Vector2 centre = UI_Element.rectTransform.position;
		Vector2 offset = ((PointerEventData)eventData).position - centre;
		return Mathf.Atan2(offset.y, offset.x) * Mathf.Rad2Deg;
	}

	public void PressEvent (BaseEventData eventData) {
		wheelBeingHeld = true;
		wheelPrevAngle = PointerAngle(eventData);
	}

	public void DragEvent (BaseEventData eventData) {
		float pointerAngle = PointerAngle(eventData);
		wheelAngle = Mathf.Clamp(wheelAngle + Mathf.DeltaAngle(pointerAngle, wheelPrevAngle), -maximumSteeringAngle, maximumSteeringAngle);
		wheelPrevAngle = pointerAngle;
	}

	public void ReleaseEvent (BaseEventData eventData) {
		DragEvent(eventData);
		wheelBeingHeld = false;
	}

	void Update () {
		if (!wheelBeingHeld)
			wheelAngle = Mathf.MoveTowards(wheelAngle, 0, wheelReleasedSpeed * Time.deltaTime);
		UI_Element.rectTransform.localEulerAngles = new Vector3(0, 0, -wheelAngle);
		CarDriver carScript = go.GetComponent<CarDriver>();
		carScript.currentsteer = wheelAngle / maximumSteeringAngle * 30;
		carScript.leftCheck = wheelAngle < 0;
		carScript.rightCheck = wheelAngle > 0;
	}
}
