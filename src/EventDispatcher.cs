using System;
using System.Collections.Generic;

/// <summary>
/// Listeners by event type. A listener with a higher priority is called first; equal priorities
/// are called in the order they were added. Adding the same listener twice for a type keeps one.
/// Listeners are held strongly whatever useWeak says.
/// </summary>
public class EventDispatcher
{
	private class Listener
	{
		public Action<BaseEvent> handler;
		public int priority;
	}

	private readonly Dictionary<string, List<Listener>> listeners = new Dictionary<string, List<Listener>>();

	public void AddEventListener(string type, Action<BaseEvent> listener, int priority = 0, bool useWeak = false)
	{
		if (listener == null)
		{
			return;
		}
		List<Listener> list;
		if (!listeners.TryGetValue(type, out list))
		{
			list = new List<Listener>();
			listeners.Add(type, list);
		}
		if (list.Exists(l => l.handler == listener))
		{
			return;
		}
		int at = list.FindIndex(l => l.priority < priority);
		list.Insert(at < 0 ? list.Count : at, new Listener { handler = listener, priority = priority });
	}

	public void RemoveEventListener(string type, Action<BaseEvent> listener)
	{
		List<Listener> list;
		if (listeners.TryGetValue(type, out list))
		{
			list.RemoveAll(l => l.handler == listener);
		}
	}

	/// <summary>Calls the listeners of the event's type as they are when the dispatch starts.</summary>
	public void DispatchEvent(BaseEvent evt)
	{
		List<Listener> list;
		if (!listeners.TryGetValue(evt.Type, out list))
		{
			return;
		}
		foreach (Listener l in list.ToArray())
		{
			l.handler(evt);
		}
	}
}
