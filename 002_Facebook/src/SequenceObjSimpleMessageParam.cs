/*
 * Typed form of SequenceObjSimpleMessage that invokes an Action<T> with its stored argument
 * synchronously, skipping a null action, with no delay or queue lock.
 */
using System;
using UnityEngine;

public class SequenceObjSimpleMessageParam<T> : SequenceInfoBase
{
    #region param
    private Action<T> action { get; set; }
    private T param { get; set; }
    #endregion

    public SequenceObjSimpleMessageParam(Action<T> action, T param)
    {
        this.action = action;
        this.param = param;
    }

    public override void Action()
    {
        if (action != null)
        {
            action(param);
        }
    }
}
