/*
 * Wraps a callback as a sequence step: either a parameterless Action with an optional delay, or an
 * Action<object> with a stored argument. With time 0 the callback runs synchronously in Action.
 * Otherwise a coroutine locks the queue, waits, runs the callback and unlocks.
 */
using System;
using System.Collections;
using UnityEngine;

public class SequenceObjSimpleMessage : SequenceInfoBase
{
    #region param
    private Action action { get; set; }
    private Action<object> action2 { get; set; }
    private object param { get; set; }
    private float time { get; set; }
    #endregion

    public SequenceObjSimpleMessage(Action action, float time = 0f)
    {
        this.action = action;
        this.action2 = null;
        this.time = time;
    }

    /// <summary>
    /// This form always has time 0, so its callback always runs synchronously.
    /// </summary>
    public SequenceObjSimpleMessage(Action<object> action, object param)
    {
        this.action = null;
        this.action2 = action;
        this.param = param;
        this.time = 0f;
    }

    public override void Action()
    {
        // Only exactly 0 runs inline; any other value, including negative, goes through the locked
        // coroutine.
        if (time == 0f)
        {
            if (action != null)
            {
                action();
            }

            if (action2 != null)
            {
                action2(param);
            }
        }
        else
        {
            ExCoroutine.Instance.StartCoroutine(DelayAction(time));
        }
    }

    private IEnumerator DelayAction(float time)
    {
        // Holding the lock keeps later sequences from starting during the wait; it is released
        // only after the callback returns.
        SingletonMonoBehaviour<SequenceManager>.Instance.QueueLock(true);
        yield return new WaitForSeconds(time);

        if (action != null)
        {
            action();
        }

        if (action2 != null)
        {
            action2(param);
        }


        SingletonMonoBehaviour<SequenceManager>.Instance.QueueLock(false);
    }
}
