// Stand-in for the UnionAssets.FLE event dispatcher used by the Android Native plugin.
using System;
using System.Collections.Generic;

namespace UnionAssets.FLE {
	public delegate void EventHandlerFunction();
	public delegate void DataEventHandlerFunction(CEvent e);

	public class CEvent {
		public object dispatcher;
		public object data;

		public CEvent(object data, object dispatcher) {
			this.data = data;
			this.dispatcher = dispatcher;
		}
	}

	public class EventDispatcher {
		private Dictionary<string, List<Delegate>> listeners = new Dictionary<string, List<Delegate>>();

		public void addEventListener(string name, EventHandlerFunction listener) { Add(name, listener); }
		public void addEventListener(string name, DataEventHandlerFunction listener) { Add(name, listener); }
		public void removeEventListener(string name, DataEventHandlerFunction listener) { Remove(name, listener); }

		private void Add(string name, Delegate listener) {
			if (!listeners.ContainsKey(name))
				listeners[name] = new List<Delegate>();
			listeners[name].Add(listener);
		}

		private void Remove(string name, Delegate listener) {
			if (listeners.ContainsKey(name))
				listeners[name].Remove(listener);
		}

		public void dispatch(string name, object data = null) {
			if (!listeners.ContainsKey(name))
				return;
			CEvent e = new CEvent(data, this);
			foreach (Delegate listener in listeners[name].ToArray()) {
				if (listener is EventHandlerFunction)
					((EventHandlerFunction)listener)();
				else
					((DataEventHandlerFunction)listener)(e);
			}
		}
	}
}
