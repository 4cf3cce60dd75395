/*
 * Turns UI events on a GameObject into plain delegate calls. Get attaches the component to an
 * object once and returns it, and callers then assign the on* delegates. Each EventTrigger
 * override forwards its event, along with the owning GameObject, to the matching delegate and
 * skips delegates that are unset. The overrides don't call the base methods, so EventTrigger's own
 * trigger entries are not run for these events.
 */
using UnityEngine.EventSystems;
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class UGUIEventListener : EventTrigger
{
    /// <summary>
    /// Pointer delegates receive PointerEventData. The selection and cancel delegates receive
    /// BaseEventData.
    /// </summary>
    public delegate void VoidDelegateWithPointerEventData(GameObject argObj, PointerEventData argEventData);

    public delegate void VoidDelegateWithBaseEventData(GameObject argObj, BaseEventData argEventData);

    public VoidDelegateWithPointerEventData onClick;
    public VoidDelegateWithPointerEventData onDown;
    public VoidDelegateWithPointerEventData onEnter;
    public VoidDelegateWithPointerEventData onExit;
    public VoidDelegateWithPointerEventData onUp;
    public VoidDelegateWithBaseEventData onSelect;
    public VoidDelegateWithBaseEventData onUpdateSelect;
    public VoidDelegateWithPointerEventData onBeginDrag;
    public VoidDelegateWithBaseEventData onCancel;
    public VoidDelegateWithBaseEventData onDeselect;
    public VoidDelegateWithPointerEventData onDrop;
    public VoidDelegateWithPointerEventData onDrag;
    public VoidDelegateWithPointerEventData onEndDrag;
    /// <summary>
    /// Storage that belongs to callers. Nothing in this class reads it.
    /// </summary>
    public Hashtable hashParam = new Hashtable();

    void OnEnable()
    {
    }

    void OnDisable()
    {
    }

    /// <summary>
    /// Reuses an existing listener, so repeated calls on the same object share one set of
    /// delegates. Assigning a field replaces the delegate stored there.
    /// </summary>
    static public UGUIEventListener Get(GameObject argObj)
    {
        return argObj.GetComponent<UGUIEventListener>() == null ? argObj.AddComponent<UGUIEventListener>() : argObj.GetComponent<UGUIEventListener>();
    }

    /// <summary>
    /// Both overloads pass gameObject first, which lets one handler serve several objects.
    /// </summary>
    void RunVoidDelegate(VoidDelegateWithPointerEventData argDelegate, PointerEventData argEventData)
    {
        if (argDelegate != null)
        {
            argDelegate(gameObject, argEventData);
        }
    }

    void RunVoidDelegate(VoidDelegateWithBaseEventData argDelegate, BaseEventData argEventData)
    {
        if (argDelegate != null)
        {
            argDelegate(gameObject, argEventData);
        }
    }

    public override void OnPointerClick(PointerEventData argEventData)
    {
        RunVoidDelegate(onClick, argEventData);
    }

    public override void OnPointerDown(PointerEventData argEventData)
    {
        RunVoidDelegate(onDown, argEventData);
    }

    public override void OnPointerEnter(PointerEventData argEventData)
    {
        RunVoidDelegate(onEnter, argEventData);
    }

    public override void OnPointerExit(PointerEventData argEventData)
    {
        RunVoidDelegate(onExit, argEventData);
    }

    public override void OnPointerUp(PointerEventData argEventData)
    {
        RunVoidDelegate(onUp, argEventData);
    }

    /// <summary>
    /// OnSelect, OnUpdateSelected, OnCancel and OnDeselect carry BaseEventData and use the second
    /// overload. OnUpdateSelected arrives every frame while the object is selected.
    /// </summary>
    public override void OnSelect(BaseEventData argEventData)
    {
        RunVoidDelegate(onSelect, argEventData);
    }

    public override void OnUpdateSelected(BaseEventData argEventData)
    {
        RunVoidDelegate(onUpdateSelect, argEventData);
    }

    public override void OnBeginDrag(PointerEventData argEventData)
    {
        RunVoidDelegate(onBeginDrag, argEventData);
    }

    public override void OnCancel(BaseEventData argEventData)
    {
        RunVoidDelegate(onCancel, argEventData);
    }

    public override void OnDeselect(BaseEventData argEventData)
    {
        RunVoidDelegate(onDeselect, argEventData);
    }

    public override void OnDrag(PointerEventData argEventData)
    {
        RunVoidDelegate(onDrag, argEventData);
    }

    public override void OnDrop(PointerEventData argEventData)
    {
        RunVoidDelegate(onDrop, argEventData);
    }

    public override void OnEndDrag(PointerEventData argEventData)
    {
        RunVoidDelegate(onEndDrag, argEventData);
    }
}
