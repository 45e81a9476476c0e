/*
 * Keeps one lazily created instance per event type, so every caller asking for the same type gets
 * the same object.
 */
using UnityEngine;
using System.Collections.Generic;

public static class EventAggregator {

	private static Dictionary<System.Type, object> _events = new Dictionary<System.Type, object>();

	public static TEventType GetEvent<TEventType>() where TEventType : new() {

		object eventObject = null;
		if (!_events.TryGetValue(typeof(TEventType), out eventObject)) {
			TEventType instance = new TEventType();
            _events[typeof(TEventType)] = instance;
			return instance;
		} else {
			return (TEventType)eventObject;
		}
	}

}
