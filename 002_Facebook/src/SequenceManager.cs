/*
 * Runs queued SequenceInfoBase steps in order from two independent queues, checked every frame in
 * Update. A step's Action can hold its queue by calling QueueLock(true); while a queue's lock
 * count is nonzero, Update starts no more steps from it, so steps that play out over time keep
 * later steps waiting until they call QueueLock(false). Initialize must run before the other
 * members, which dereference the arrays it creates.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SequenceManager : SingletonMonoBehaviour<SequenceManager>
{
    List<SequenceInfoBase>[] queueSequence;
    /// <summary>
    /// Lock counters per queue; locks nest, so every QueueLock(true) needs a matching false. Update
    /// treats any nonzero count, including a negative one, as locked.
    /// </summary>
    int[] queueLock;

    public void BindComponent()
    {

    }

    public void ReleaseComponent()
    {

    }

    public void Initialize()
    {
        queueSequence = new List<SequenceInfoBase>[2] { new List<SequenceInfoBase>(), new List<SequenceInfoBase>() };
        queueLock = new int[2];
    }

    public void DeInitialize()
    {
        queueSequence = null;
        queueLock = null;
    }

    public void AddDelayTime(float time)
    {
        // When this step runs, it holds queue 0 for the given seconds of scaled game time, so
        // replay speed shortens the wait.
        AddSequence(new SequenceObjSimpleMessage(() => { StartCoroutine(CoroutineDelayTime(time)); }));
    }

    IEnumerator CoroutineDelayTime(float time)
    {
        QueueLock(true);
        yield return new WaitForSeconds(time);
        QueueLock(false);
    }

    public void AddSequence(object sequence, int queueIdx = 0, int priority = -1)
    {
        // Only objects whose direct base type is SequenceInfoBase are queued; any other object is
        // dropped without notice.
        if (sequence.GetType().BaseType == typeof(SequenceInfoBase))
        {
            SequenceInfoBase newSequence = (SequenceInfoBase)sequence;
            newSequence.queueIdx = queueIdx;

            if (priority == -1)
            {
                queueSequence[queueIdx].Add(newSequence);
            }
            else
            {
                // priority is a list insert position, so 0 puts the step at the front of the
                // queue.
                queueSequence[queueIdx].Insert(priority, newSequence);
            }
        }
    }

    public int GetCount(int queueIdx = 0)
    {
        return queueSequence[queueIdx].Count;
    }

    public void QueueLock(bool state, int queueIdx = 0)
    {
        if (state == true)
        {
            queueLock[queueIdx]++;
        }
        else
        {
            queueLock[queueIdx]--;
        }
    }

    public void ClearQueue()
    {
        for (int i = 0; i < queueSequence.Length; i++)
        {
            queueSequence[i].Clear();
            // Zeroing the locks also releases any hold left by a step that has not finished.
            queueLock[i] = 0;
        }
    }

    void Update()
    {
        for (int i = 0; i < queueSequence.Length; i++)
        {
            for (int x = 0; x < queueSequence[i].Count; x++)
            {
                // The lock is checked before each step, so a step that locks its queue stops the
                // rest of that queue this frame while the other queue continues.
                if (queueLock[i] != 0)
                {
                    break;
                }

                //==Replay==========
                if (StaticVariable.isReplay == true)
                {
                    StaticVariable.rePlayer.SetReplayRemainCount(queueSequence[i].Count);
                }
                //==Replay==========

                SequenceInfoBase seq = queueSequence[i][x];
                // The step is removed before Action runs, and x-- keeps the loop at the new head.
                // Steps Action adds can therefore run in the same frame if the queue stays
                // unlocked.
                queueSequence[i].RemoveAt(x);
                x--;
                seq.Action();
            }
        }
    }
}
