using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

/// <summary>
/// Event queue and handler table of App. Any thread may post; handlers run on the thread that
/// calls ProcessEvent, in the order they were added.
/// </summary>
public class EventLoop
{
    private ConcurrentQueue<BaseEvent> m_queue = new ConcurrentQueue<BaseEvent>();
    private Dictionary<int, List<Delegate>> m_handlers = new Dictionary<int, List<Delegate>>();

    public void AddEvent(int id, Delegate del)
    {
        if (!m_handlers.TryGetValue(id, out List<Delegate> list))
        {
            list = new List<Delegate>();
            m_handlers.Add(id, list);
        }
        list.Add(del);
    }

    /// <summary>
    /// Removes the first handler equal to del; a new delegate for the same method and target is
    /// equal.
    /// </summary>
    public void RemoveEvent(int id, Delegate del)
    {
        if (m_handlers.TryGetValue(id, out List<Delegate> list))
        {
            list.Remove(del);
        }
    }

    public void RemoveAllEvent(int id)
    {
        m_handlers.Remove(id);
    }

    public void PostEvent(BaseEvent ev)
    {
        m_queue.Enqueue(ev);
    }

    /// <summary>
    /// The oldest posted event, or null when the queue is empty.
    /// </summary>
    public BaseEvent GetEvent()
    {
        return m_queue.TryDequeue(out BaseEvent ev) ? ev : null;
    }

    /// <summary>
    /// Calls the handlers bound to ev.id, then, for a RecvProtoEvent, those bound to its protoID.
    /// </summary>
    public void ProcessEvent(BaseEvent ev)
    {
        Dispatch(ev.id, ev);
        RecvProtoEvent recv = ev as RecvProtoEvent;
        if (recv != null && recv.header != null)
        {
            Dispatch(recv.header.protoID, ev);
        }
    }

    private void Dispatch(int id, BaseEvent ev)
    {
        if (!m_handlers.TryGetValue(id, out List<Delegate> list))
        {
            return;
        }
        // A copy, so a handler may add or remove handlers while the others still run.
        foreach (Delegate del in list.ToArray())
        {
            try
            {
                del.DynamicInvoke(ev);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }
    }
}
