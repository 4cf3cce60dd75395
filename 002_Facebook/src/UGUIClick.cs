/*
 * Forwards pointer click, press and release on this object to optional delegates that receive the
 * object and the event data. Get returns the existing component or adds one, so all callers share
 * one instance per object. Assigning a delegate with = replaces the earlier handler.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class UGUIClick : MonoBehaviour, IPointerClickHandler, IPointerDownHandler, IPointerUpHandler
{

	public static UGUIClick Get(GameObject argObj)
	{
		return argObj.GetComponent<UGUIClick>()!=null?argObj.GetComponent<UGUIClick>():argObj.AddComponent<UGUIClick>();
	}

	public delegate void VoidDelegateWithPointerEventData(GameObject argObj, PointerEventData argEventData);

	public VoidDelegateWithPointerEventData onClick;
	public VoidDelegateWithPointerEventData onDown;
	public VoidDelegateWithPointerEventData onUp;

	public Hashtable hashParam = new Hashtable();

	void RunVoidDelegate(VoidDelegateWithPointerEventData argDelegate, PointerEventData argEventData)
	{
		if(argDelegate != null)
			argDelegate(gameObject, argEventData);
	}

	public void OnPointerClick(PointerEventData argEventData)
	{
        RunVoidDelegate(this.onClick, argEventData);
	}

    public void OnPointerDown(PointerEventData eventData)
	{
		RunVoidDelegate(this.onDown, eventData);
	}

    public void OnPointerUp(PointerEventData eventData)
    {
		// A release that ends a drag skips onUp, so a handler can see onDown without a matching
		// onUp.
		if(!eventData.dragging)
        	RunVoidDelegate(this.onUp, eventData);
    }
}
