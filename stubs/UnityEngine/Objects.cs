// Stands in for Unity's object model: Object, GameObject, Component, MonoBehaviour, Transform, coroutines.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	public class Object {
		string _name;
		internal bool destroyed;

		public string name { get { return _name; } set { _name = value; } }

		static bool IsNull(Object o) { return (object)o == null || o.destroyed; }

		public static implicit operator bool(Object o) { return !IsNull(o); }

		public static bool operator ==(Object a, Object b) {
			if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public override bool Equals(object o) { return this == (o as Object); }

		public override int GetHashCode() { return base.GetHashCode(); }

		// Unity delays this to the end of the frame; here it happens at once.
		public static void Destroy(Object obj) {
			if ((object)obj == null) return;
			// No OnDestroy is sent here, unlike Unity, which calls it on each destroyed
			// MonoBehaviour.
			obj.destroyed = true;
			Component c = obj as Component;
			if ((object)c != null) {
				c.gameObject.components.Remove(c);
				Player.components.Remove(c);
			}
			GameObject g = obj as GameObject;
			if ((object)g != null) {
				Player.objects.Remove(g);
				foreach (Component gc in g.components) {
					gc.destroyed = true;
					Player.components.Remove(gc);
				}
			}
		}
	}

	public sealed class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name) {
			this.name = name;
			Player.objects.Add(this);
			transform = (Transform)AddComponent(typeof(Transform));
		}

		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public bool activeSelf { get { return active; } }

		/// <summary>
		/// Only the flag changes here, while Unity also sends OnEnable or OnDisable to the object's
		/// components.
		/// </summary>
		public void SetActive(bool value) { active = value; }

		public Component AddComponent(Type componentType) {
			Component c = (Component)Activator.CreateInstance(componentType, true);
			c.gameObject = this;
			components.Add(c);
			Player.components.Add(c);
			// Awake runs at once even when the object is inactive, unlike Unity, which waits until
			// it is activated; no OnEnable follows.
			Player.Call(c, "Awake");
			return c;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component GetComponent(Type type) {
			foreach (Component c in components) if (type.IsInstanceOfType(c)) return c;
			return null;
		}

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		public static GameObject Find(string name) {
			foreach (GameObject g in Player.objects) if (g.active && g.name == name) return g;
			return null;
		}

		public void SendMessage(string methodName) { Player.Send(this, methodName, false, null); }
		public void SendMessage(string methodName, object value) { Player.Send(this, methodName, true, value); }
	}

	public class Component : Object {
		internal bool started;
		internal int guiDepth;

		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class MonoBehaviour : Component {
		public Coroutine StartCoroutine(IEnumerator routine) {
			Coroutine co = new Coroutine { owner = this, routine = routine };
			if (Player.Step(co)) Player.coroutines.Add(co);
			return co;
		}
	}

	public sealed class Coroutine {
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal int frame;
		internal double until;
	}

	public sealed class WaitForSeconds {
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	// No hierarchy: no parent, no children.
	public class Transform : Component {
		public Vector3 position;
		public Vector3 eulerAngles;
		public Vector3 localScale = Vector3.one;
	}
}
