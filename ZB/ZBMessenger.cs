/*
 * A global event bus keyed by an int event type. Every ZBMessenger class, whatever its number of
 * arguments, stores its listeners in the single dictionary held by ZBMessengerInternal, whose
 * AddListener allows only one delegate type per event. Broadcast finds the list for an event,
 * casts each entry to the callback type it expects, and calls it, throwing on a type mismatch.
 * Missing listeners throw only when REQUIRE_LISTENER is passed. An exception thrown by a listener
 * ends the broadcast, and later listeners are not called.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

internal static class ZBMessengerInternal
{
    /// <summary>
    /// Broadcast overloads that take no mode pass this value, and Broadcast throws for a missing
    /// event only when the mode is REQUIRE_LISTENER.
    /// </summary>
    public readonly static ZBMessengerMode DEFAULT_MODE = ZBMessengerMode.DONT_REQUIRE_LISTENER;
    /// <summary>
    /// Maps each event type to its listeners in the order they were added. AddListener and
    /// RemoveListener keep every stored list non-empty.
    /// </summary>
    public static Dictionary<int, List<Delegate>> EventDic = new Dictionary<int, List<Delegate>>();

    public static void AddListener(int eventType, Delegate listener)
    {
        // A null listener is ignored instead of being stored.
        if (listener == null) return;
        List<Delegate> listenerList;
        if (EventDic.TryGetValue(eventType, out listenerList))
        {
            // Contains uses delegate equality, so adding the same method on the same target again
            // is a no-op, and it is still called only once per broadcast.
            if (listenerList.Contains(listener))
            {
                return;
            }
            if (listenerList.Count > 0)
            {
                // Checking only the first entry is enough, because every entry passed this check
                // when it was added. Example: after a ZBCallback<int> is added, a
                // ZBCallback<string> on the same event type throws.
                Delegate d = listenerList[0];
                if (d != null && d.GetType() != listener.GetType())
                {
                    throw new Exception(string.Format("Attempting to add listener with inconsistent signature for event type {0}. Current listeners have type {1} and listener being added has type {2}",
                        eventType, d.GetType().Name, listener.GetType().Name));
                }
            }
            listenerList.Add(listener);
        }
        else
        {
            listenerList = new List<Delegate>();
            listenerList.Add(listener);
            EventDic.Add(eventType, listenerList);
        }
    }

    public static void RemoveListener(int eventType, Delegate listener)
    {
        if (listener == null) return;
        List<Delegate> listenerList;
        if (EventDic.TryGetValue(eventType, out listenerList))
        {
            // Removing a listener that is not in the list does nothing.
            listenerList.Remove(listener);
            if (listenerList.Count <= 0)
            {
                // Once the key is dropped, a later AddListener makes a new list, so a Broadcast
                // still walking the old list does not call that listener.
                EventDic.Remove(eventType);
            }
        }
    }
}

/// <summary>
/// The no-argument front end; each method forwards to ZBMessengerInternal or reads the shared
/// dictionary.
/// </summary>
public static class ZBMessenger
{
    /// <summary>
    /// Holds the same dictionary instance as ZBMessengerInternal, so it sees listeners added
    /// through every ZBMessenger class.
    /// </summary>
    private static Dictionary<int, List<Delegate>> EventDic = ZBMessengerInternal.EventDic;

    public static void AddListener(int eventType, ZBCallback handler)
    {
        ZBMessengerInternal.AddListener(eventType, handler);
    }

    public static void RemoveListener(int eventType, ZBCallback handler)
    {
        ZBMessengerInternal.RemoveListener(eventType, handler);
    }

    public static void Broadcast(int eventType)
    {
        Broadcast(eventType, ZBMessengerInternal.DEFAULT_MODE);
    }

    public static void Broadcast(int eventType, ZBMessengerMode mode)
    {
        List<Delegate> listenerList;
        if (EventDic.TryGetValue(eventType, out listenerList))
        {
            // The list is live, and Count is re-read each pass. If the current listener is removed
            // during its call, the index steps back so the next one is not skipped. An added listener
            // is also called in this pass.
            for (int i = 0; i < listenerList.Count; ++i)
            {
                // The as cast gives null for a listener added through another ZBMessenger class,
                // which leads to the throw; listeners earlier in the list have already been
                // called.
                var listener = listenerList[i] as ZBCallback;
                if (listener != null)
                {
                    listener();
                    // Example: with list [A,B,C] at i=0, A removes itself, so the list is [B,C],
                    // and entry 0 is B and not A. i drops to -1 and the loop's ++ brings it back
                    // to 0, so B is called. If A removes C instead, entry 0 is still A and the
                    // loop moves on.
                    if (i >= listenerList.Count || !ReferenceEquals(listenerList[i], listener)) --i;
                }
                else
                {
                    throw new Exception(string.Format("Broadcasting message {0} but listeners have a different signature than the broadcaster.",
                        eventType));
                }
            }
        }
        else if (mode == ZBMessengerMode.REQUIRE_LISTENER)
        {
            throw new Exception(string.Format("Broadcasting message {0} but no listener found.", eventType));
        }
    }
}

/// <summary>
/// Each closed generic type has its own static field, but all of them point to one dictionary.
/// Listeners added through ZBMessenger&lt;int&gt; and ZBMessenger&lt;string&gt; on one event type
/// therefore clash, and the second add throws.
/// </summary>
public static class ZBMessenger<T>
{
    private static Dictionary<int, List<Delegate>> EventDic = ZBMessengerInternal.EventDic;

    public static void AddListener(int eventType, ZBCallback<T> handler)
    {
        ZBMessengerInternal.AddListener(eventType, handler);
    }

    public static void RemoveListener(int eventType, ZBCallback<T> handler)
    {
        ZBMessengerInternal.RemoveListener(eventType, handler);
    }

    public static void Broadcast(int eventType, T arg1)
    {
        Broadcast(eventType, arg1, ZBMessengerInternal.DEFAULT_MODE);
    }

    public static void Broadcast(int eventType, T arg1, ZBMessengerMode mode)
    {
        List<Delegate> listenerList;
        if (EventDic.TryGetValue(eventType, out listenerList))
        {
            // Uses the same live walk over the list as the non-generic Broadcast, with the same
            // step back after a listener removes itself.
            for (int i = 0; i < listenerList.Count; ++i)
            {
                // The cast fails for a listener added with other type arguments or another number
                // of arguments, even when the event type matches.
                var listener = listenerList[i] as ZBCallback<T>;
                if (listener != null)
                {
                    listener(arg1);
                    if (i >= listenerList.Count || !ReferenceEquals(listenerList[i], listener)) --i;
                }
                else
                {
                    throw new Exception(string.Format("Broadcasting message {0} but listeners have a different signature than the broadcaster.",
                        eventType));
                }
            }
        }
        else if (mode == ZBMessengerMode.REQUIRE_LISTENER)
        {
            // Reached only when no listener of any signature is stored for this event type.
            throw new Exception(string.Format("Broadcasting message {0} but no listener found.", eventType));
        }
    }
}


/// <summary>
/// The two-argument version, which shares the listener rules and the dictionary with every other
/// ZBMessenger class.
/// </summary>
public static class ZBMessenger<T, U>
{
    private static Dictionary<int, List<Delegate>> EventDic = ZBMessengerInternal.EventDic;

    public static void AddListener(int eventType, ZBCallback<T, U> handler)
    {
        ZBMessengerInternal.AddListener(eventType, handler);
    }

    public static void RemoveListener(int eventType, ZBCallback<T, U> handler)
    {
        ZBMessengerInternal.RemoveListener(eventType, handler);
    }

    public static void Broadcast(int eventType, T arg1, U arg2)
    {
        Broadcast(eventType, arg1, arg2, ZBMessengerInternal.DEFAULT_MODE);
    }

    public static void Broadcast(int eventType, T arg1, U arg2, ZBMessengerMode mode)
    {
        List<Delegate> listenerList;
        if (EventDic.TryGetValue(eventType, out listenerList))
        {
            for (int i = 0; i < listenerList.Count; ++i)
            {
                var listener = listenerList[i] as ZBCallback<T, U>;
                if (listener != null)
                {
                    listener(arg1, arg2);
                    // Steps back when the current listener removed itself during its call, so the
                    // next one is not skipped.
                    if (i >= listenerList.Count || !ReferenceEquals(listenerList[i], listener)) --i;
                }
                else
                {
                    throw new Exception(string.Format("Broadcasting message {0} but listeners have a different signature than the broadcaster.",
                        eventType));
                }
            }
        }
        else if (mode == ZBMessengerMode.REQUIRE_LISTENER)
        {
            throw new Exception(string.Format("Broadcasting message {0} but no listener found.", eventType));
        }
    }
}

/// <summary>
/// The three-argument version; the event type must be used only with ZBCallback&lt;T, U, V&gt;
/// listeners of the same type arguments.
/// </summary>
public static class ZBMessenger<T, U, V>
{
    private static Dictionary<int, List<Delegate>> EventDic = ZBMessengerInternal.EventDic;

    public static void AddListener(int eventType, ZBCallback<T, U, V> handler)
    {
        ZBMessengerInternal.AddListener(eventType, handler);
    }

    public static void RemoveListener(int eventType, ZBCallback<T, U, V> handler)
    {
        ZBMessengerInternal.RemoveListener(eventType, handler);
    }

    public static void Broadcast(int eventType, T arg1, U arg2, V arg3)
    {
        Broadcast(eventType, arg1, arg2, arg3, ZBMessengerInternal.DEFAULT_MODE);
    }

    public static void Broadcast(int eventType, T arg1, U arg2, V arg3, ZBMessengerMode mode)
    {
        List<Delegate> listenerList;
        if (EventDic.TryGetValue(eventType, out listenerList))
        {
            for (int i = 0; i < listenerList.Count; ++i)
            {
                var listener = listenerList[i] as ZBCallback<T, U, V>;
                if (listener != null)
                {
                    listener(arg1, arg2, arg3);
                    // Same step back as in the other Broadcast methods, so removal during a call
                    // skips no listener.
                    if (i >= listenerList.Count || !ReferenceEquals(listenerList[i], listener)) --i;
                }
                else
                {
                    throw new Exception(string.Format("Broadcasting message {0} but listeners have a different signature than the broadcaster.",
                        eventType));
                }
            }
        }
        else if (mode == ZBMessengerMode.REQUIRE_LISTENER)
        {
            throw new Exception(string.Format("Broadcasting message {0} but no listener found.", eventType));
        }
    }
}

/// <summary>
/// The four-argument version; it adds only the fourth parameter to the shared flow.
/// </summary>
public static class ZBMessenger<T, U, V, W>
{
    private static Dictionary<int, List<Delegate>> EventDic = ZBMessengerInternal.EventDic;

    public static void AddListener(int eventType, ZBCallback<T, U, V, W> handler)
    {
        ZBMessengerInternal.AddListener(eventType, handler);
    }

    public static void RemoveListener(int eventType, ZBCallback<T, U, V, W> handler)
    {
        ZBMessengerInternal.RemoveListener(eventType, handler);
    }

    public static void Broadcast(int eventType, T arg1, U arg2, V arg3, W arg4)
    {
        Broadcast(eventType, arg1, arg2, arg3, arg4, ZBMessengerInternal.DEFAULT_MODE);
    }

    public static void Broadcast(int eventType, T arg1, U arg2, V arg3, W arg4, ZBMessengerMode mode)
    {
        List<Delegate> listenerList;
        if (EventDic.TryGetValue(eventType, out listenerList))
        {
            for (int i = 0; i < listenerList.Count; ++i)
            {
                var listener = listenerList[i] as ZBCallback<T, U, V, W>;
                if (listener != null)
                {
                    listener(arg1, arg2, arg3, arg4);
                    // Same step back after a listener removes itself during its own call.
                    if (i >= listenerList.Count || !ReferenceEquals(listenerList[i], listener)) --i;
                }
                else
                {
                    throw new Exception(string.Format("Broadcasting message {0} but listeners have a different signature than the broadcaster.",
                        eventType));
                }
            }
        }
        else if (mode == ZBMessengerMode.REQUIRE_LISTENER)
        {
            throw new Exception(string.Format("Broadcasting message {0} but no listener found.", eventType));
        }
    }
}

/// <summary>
/// The five-argument version; like the others, it throws when the listener stored for this event
/// type has a different delegate type.
/// </summary>
public static class ZBMessenger<T, U, V, W, X>
{
    private static Dictionary<int, List<Delegate>> EventDic = ZBMessengerInternal.EventDic;

    public static void AddListener(int eventType, ZBCallback<T, U, V, W, X> handler)
    {
        ZBMessengerInternal.AddListener(eventType, handler);
    }

    public static void RemoveListener(int eventType, ZBCallback<T, U, V, W, X> handler)
    {
        ZBMessengerInternal.RemoveListener(eventType, handler);
    }

    public static void Broadcast(int eventType, T arg1, U arg2, V arg3, W arg4, X arg5)
    {
        Broadcast(eventType, arg1, arg2, arg3, arg4, arg5, ZBMessengerInternal.DEFAULT_MODE);
    }

    public static void Broadcast(int eventType, T arg1, U arg2, V arg3, W arg4, X arg5, ZBMessengerMode mode)
    {
        List<Delegate> listenerList;
        if (EventDic.TryGetValue(eventType, out listenerList))
        {
            for (int i = 0; i < listenerList.Count; ++i)
            {
                var listener = listenerList[i] as ZBCallback<T, U, V, W, X>;
                if (listener != null)
                {
                    listener(arg1, arg2, arg3, arg4, arg5);
                    // Same step back as above: if entry i no longer holds this listener, i is
                    // lowered so the next listener is not skipped.
                    if (i >= listenerList.Count || !ReferenceEquals(listenerList[i], listener)) --i;
                }
                else
                {
                    throw new Exception(string.Format("Broadcasting message {0} but listeners have a different signature than the broadcaster.",
                        eventType));
                }
            }
        }
        else if (mode == ZBMessengerMode.REQUIRE_LISTENER)
        {
            throw new Exception(string.Format("Broadcasting message {0} but no listener found.", eventType));
        }
    }
}
