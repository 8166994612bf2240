/*
 * Wires two UI graphics to the chosen truck's CarDriver, so pressing and releasing one drives the
 * truck forward and the other drives it back. StartMethod starts EventT. EventT waits half a
 * second, reads the saved truck choice and finds the matching plow object into go. Only then does
 * it add pointer-down and pointer-up entries to each graphic's EventTrigger. The four handlers
 * look up CarDriver on go at each press or release and pass the press to its touch methods.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System.Collections.Generic;
public class EventTriggerSetUp : MonoBehaviour
{
    /// <summary>
    /// Graphic whose presses reach the forward (Acc) handlers; InitEventsSystem wires it.
    /// </summary>
    public Graphic UI_Element;
	/// <summary>
	/// Graphic that InitEventsSystem1 wires to the back (Brack) handlers.
	/// </summary>
	public Graphic UI_Element1;
	/// <summary>
	/// Truck the handlers drive; EventT overwrites it for saved values 0 to 6, and any other value
	/// leaves it unchanged.
	/// </summary>
	public GameObject go;

	[SerializeField]
	public void StartMethod ()
	{  
		StartCoroutine("EventT");
	}

	IEnumerator EventT()
	{
		yield return new WaitForSeconds(0.5f);
		// A missing key reads as 0, which selects Snow_Plow_1; a stored 3, for example, selects
		// Snow_Plow_4.
		int Snow_Truck= PlayerPrefs.GetInt("MySnowTruck");

		if (Snow_Truck == 0)
		{
		   	go = GameObject.Find("Snow_Plow_1");
		}
		
		else if (Snow_Truck == 1)
		{
			go = GameObject.Find("Snow_Plow_2");
		
		}
		
		else if (Snow_Truck == 2)
		{
			go = GameObject.Find("Snow_Plow_3");
		
		}
		
		else if (Snow_Truck == 3)
		{
			go = GameObject.Find("Snow_Plow_4");
		
		}
		
		else if (Snow_Truck == 4)
		{
			go = GameObject.Find("Snow_Plow_5");
		
		}
		
		else if (Snow_Truck == 5)
		{
			go = GameObject.Find("Snow_Plow_6");
		
		}
		else if (Snow_Truck == 6)
		{
			go = GameObject.Find("Snow_Plow_7");
		
		}
		
		// Entries are added only after go is set, so no handler runs before the lookup; each run
		// of EventT appends another pair of entries rather than replacing earlier ones.
		InitEventsSystem();
		InitEventsSystem1();
		
		

	}

    void InitEventsSystem()
    {
        // Reuses an existing EventTrigger or adds one, and makes sure its list exists before
        // entries are appended.
        EventTrigger mMyTrigger = UI_Element.gameObject.GetComponent<EventTrigger>();
        if (mMyTrigger == null)
        {
            mMyTrigger = UI_Element.gameObject.AddComponent<EventTrigger>();
        }
        if (mMyTrigger.triggers == null)
        {
            mMyTrigger.triggers = new List<EventTrigger.Entry>();
        }

        // Each entry pairs an event type with a TriggerEvent holding one listener: down starts
        // forward input and up ends it.
        EventTrigger.Entry entryPointerDown = new EventTrigger.Entry();
        EventTrigger.TriggerEvent triggerEventPointerDown = new EventTrigger.TriggerEvent();
        UnityEngine.Events.UnityAction<BaseEventData> callbackPointerDown = pointerClickAcc;
        triggerEventPointerDown.AddListener(callbackPointerDown);
        entryPointerDown.eventID = EventTriggerType.PointerDown;
        entryPointerDown.callback = triggerEventPointerDown;
        mMyTrigger.triggers.Add(entryPointerDown);

        EventTrigger.Entry entryPointerUp = new EventTrigger.Entry();
        EventTrigger.TriggerEvent triggerEventPointerUp = new EventTrigger.TriggerEvent();
        UnityEngine.Events.UnityAction<BaseEventData> callbackPointerUp = pointerClickOffAcc;
        triggerEventPointerUp.AddListener(callbackPointerUp);
        entryPointerUp.eventID = EventTriggerType.PointerUp;
        entryPointerUp.callback = triggerEventPointerUp;
        mMyTrigger.triggers.Add(entryPointerUp);
    }


    void InitEventsSystem1()
    {
        EventTrigger mMyTrigger = UI_Element1.gameObject.GetComponent<EventTrigger>();
        if (mMyTrigger == null)
        {
            mMyTrigger = UI_Element1.gameObject.AddComponent<EventTrigger>();
        }
        if (mMyTrigger.triggers == null)
        {
            mMyTrigger.triggers = new List<EventTrigger.Entry>();
        }

        EventTrigger.Entry entryPointerDown = new EventTrigger.Entry();
        EventTrigger.TriggerEvent triggerEventPointerDown = new EventTrigger.TriggerEvent();
        UnityEngine.Events.UnityAction<BaseEventData> callbackPointerDown = pointerClickBrack;
        triggerEventPointerDown.AddListener(callbackPointerDown);
        entryPointerDown.eventID = EventTriggerType.PointerDown;
        entryPointerDown.callback = triggerEventPointerDown;
        mMyTrigger.triggers.Add(entryPointerDown);

        EventTrigger.Entry entryPointerUp = new EventTrigger.Entry();
        EventTrigger.TriggerEvent triggerEventPointerUp = new EventTrigger.TriggerEvent();
        UnityEngine.Events.UnityAction<BaseEventData> callbackPointerUp = pointerClickOffBrack;
        triggerEventPointerUp.AddListener(callbackPointerUp);
        entryPointerUp.eventID = EventTriggerType.PointerUp;
        entryPointerUp.callback = triggerEventPointerUp;
        mMyTrigger.triggers.Add(entryPointerUp);
    }
    
    /// <summary>
    /// Fetches CarDriver on every call, so a change to go takes effect on the next press.
    /// </summary>
    public void pointerClickBrack(BaseEventData eventData)
    {
        CarDriver carScript = go.GetComponent<CarDriver>();
        carScript.touchDownBack();
    }
        public void pointerClickOffBrack(BaseEventData eventData)
    {
        CarDriver carScript = go.GetComponent<CarDriver>();
        carScript.touchUpBack();
    }
    
    
    public void pointerClickAcc(BaseEventData eventData)
    {
        CarDriver carScript = go.GetComponent<CarDriver>();
        carScript.touchDownForword();
    }
    public void pointerClickOffAcc(BaseEventData eventData)
    {
        CarDriver carScript = go.GetComponent<CarDriver>();
        carScript.touchUpForword();
    }
  


}
