/*
 * Extension methods that register an action on a Unity EventTrigger for one event type. Each
 * parameterless AddOn method passes its type to Add, which wraps the action in a listener and
 * appends a new entry to trigger.triggers. The AddOnMove overload that takes
 * UnityAction<BaseEventData> builds its entry directly and passes the event data through. Entries
 * are never merged, so registering twice for one type leaves two entries and the action runs twice
 * per event.
 */
using UnityEngine.Events;
using UnityEngine.EventSystems;

/// <summary>
/// Adds an EventTrigger entry for one event type whose callback runs the given action.
/// </summary>
public static class UIExtFun
{
    public static void AddOnPointerEnter(this EventTrigger trigger, UnityAction call)
    {
        Add(trigger, EventTriggerType.PointerEnter, call);
    }

    public static void AddOnPointerExit(this EventTrigger trigger, UnityAction call)
    {
        Add(trigger, EventTriggerType.PointerExit, call);
    }

    public static void AddOnPointerDown(this EventTrigger trigger, UnityAction call)
    {
        Add(trigger, EventTriggerType.PointerDown, call);
    }

    public static void AddOnPointerUp(this EventTrigger trigger, UnityAction call)
    {
        Add(trigger, EventTriggerType.PointerUp, call);
    }

    public static void AddOnPointerClick(this EventTrigger trigger, UnityAction call)
    {
        Add(trigger, EventTriggerType.PointerClick, call);
    }

    public static void AddOnDrag(this EventTrigger trigger, UnityAction call)
    {
        Add(trigger, EventTriggerType.Drag, call);
    }

    public static void AddOnDrop(this EventTrigger trigger, UnityAction call)
    {
        Add(trigger, EventTriggerType.Drop, call);
    }

    public static void AddOnScroll(this EventTrigger trigger, UnityAction call)
    {
        Add(trigger, EventTriggerType.Scroll, call);
    }

    public static void AddOnSelect(this EventTrigger trigger, UnityAction call)
    {
        Add(trigger, EventTriggerType.Select, call);
    }

    /// <summary>
    /// Maps to UpdateSelected, which the event system raises every frame on the selected object, so
    /// this action runs repeatedly while the object stays selected.
    /// </summary>
    public static void AddOnUpdateSelect(this EventTrigger trigger, UnityAction call)
    {
        Add(trigger, EventTriggerType.UpdateSelected, call);
    }

    public static void AddOnDeselect(this EventTrigger trigger, UnityAction call)
    {
        Add(trigger, EventTriggerType.Deselect, call);
    }

    public static void AddOnMove(this EventTrigger trigger, UnityAction call)
    {
        Add(trigger, EventTriggerType.Move, call);
    }

    public static void AddOnSubmit(this EventTrigger trigger, UnityAction call)
    {
        Add(trigger, EventTriggerType.Submit, call);
    }

    public static void AddOnCancel(this EventTrigger trigger, UnityAction call)
    {
        Add(trigger, EventTriggerType.Cancel, call);
    }

    /// <summary>
    /// InitializePotentialDrag fires when a drag handler is found on press, before BeginDrag.
    /// </summary>
    public static void AddOnInitializePotentialDrag(this EventTrigger trigger, UnityAction call)
    {
        Add(trigger, EventTriggerType.InitializePotentialDrag, call);
    }

    public static void AddOnBeginDrag(this EventTrigger trigger, UnityAction call)
    {
        Add(trigger, EventTriggerType.BeginDrag, call);
    }

    public static void AddOnEndDrag(this EventTrigger trigger, UnityAction call)
    {
        Add(trigger, EventTriggerType.EndDrag, call);
    }

    /// <summary>
    /// The move form that hands the callback the event data.
    /// </summary>
    public static void AddOnMove(this EventTrigger trigger, UnityAction<BaseEventData> call)
    {
        var entry = new EventTrigger.Entry { eventID = EventTriggerType.Move };
        entry.callback.AddListener(call);
        trigger.triggers.Add(entry);
    }

    private static void Add(EventTrigger trigger, EventTriggerType type, UnityAction call)
    {
        var entry = new EventTrigger.Entry { eventID = type };
        // The wrapper drops the event data. Because the registered listener is this wrapper and
        // not call, RemoveListener(call) on the entry would not find it.
        entry.callback.AddListener(data => call());
        trigger.triggers.Add(entry);
    }
}
