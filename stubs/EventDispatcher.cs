// Small replacement for the UnionAssets.FLE event library: a MonoBehaviour that hands each dispatched
// event, with its data, to the listeners that the receiving side registered for that name.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace UnionAssets.FLE {
	public class EventDispatcher : MonoBehaviour {
		readonly Dictionary<string, Action<object>> listeners = new Dictionary<string, Action<object>>();

		public void addEventListener(string eventName, Action<object> listener) {
			listeners[eventName] = listeners.GetValueOrDefault(eventName) + listener;
		}

		public void dispatch(string eventName) => dispatch(eventName, null);

		public void dispatch(string eventName, object data) => listeners.GetValueOrDefault(eventName)?.Invoke(data);
	}
}
