using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Repeating timers driven by Update, which App calls once a frame.
/// </summary>
public class TimerMgrShared
{
    private class TimerItem
    {
        public int id;
        public float delay;
        public long callcount;
        public Delegate callback;
        public float elapsed;
        public long fired;
    }

    private Dictionary<int, TimerItem> m_timers = new Dictionary<int, TimerItem>();
    private int m_nextID = 1;

    /// <summary>
    /// Calls callback(timerID, n) every delay seconds, n being 1 on the first call. timerID -1 takes a
    /// new id; callcount -1 repeats for ever, n stops after n calls. Returns the id.
    /// </summary>
    public int AddTimer(int timerID, float delay, long callcount, Delegate callback)
    {
        if (timerID == -1)
        {
            timerID = m_nextID++;
        }
        TimerItem item = new TimerItem();
        item.id = timerID;
        item.delay = delay;
        item.callcount = callcount;
        item.callback = callback;
        m_timers[timerID] = item;
        return timerID;
    }

    public void RemoveTimer(int timerID)
    {
        m_timers.Remove(timerID);
    }

    public void Update()
    {
        float dt = Time.deltaTime;
        // A copy, so a callback may add or remove timers, its own included.
        foreach (TimerItem item in new List<TimerItem>(m_timers.Values))
        {
            if (!m_timers.TryGetValue(item.id, out TimerItem current) || current != item)
            {
                continue;
            }
            item.elapsed += dt;
            if (item.elapsed < item.delay)
            {
                continue;
            }
            item.elapsed -= item.delay;
            item.fired++;
            if (item.callcount != -1 && item.fired >= item.callcount)
            {
                m_timers.Remove(item.id);
            }
            item.callback.DynamicInvoke(item.id, item.fired);
        }
    }
}
