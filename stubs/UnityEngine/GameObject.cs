// Stands in for Unity's GameObject: a named node with components, an active flag and a Transform.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public enum SendMessageOptions { DontRequireReceiver }

	public sealed class GameObject : Object {
		internal readonly List<Component> m_comps = new List<Component>();
		internal readonly bool m_inScene;
		internal bool m_active = true;

		public GameObject(string name) : this(name, true) { }
		// inScene false: a prefab from Resources.Load, never updated nor awoken.
		internal GameObject(string name, bool inScene) {
			this.name = name;
			m_inScene = inScene;
			transform = new Transform { m_go = this };
			m_comps.Add(transform);
			if (inScene) {
				EngineLoop.s_objects.Add(this);
			}
		}

		public Transform transform { get; }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return m_active; } }
		public bool activeInHierarchy { get { return m_active && (transform.m_parent == null || transform.m_parent.m_go.activeInHierarchy); } }

		public void SetActive(bool value) {
			if (m_active == value) {
				return;
			}
			m_active = value;
			// Unlike Unity, no OnEnable or OnDisable follows; only pending Awake calls run and
			// coroutines stop.
			EngineLoop.Refresh(this);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type) {
			Component c = (Component)Activator.CreateInstance(type, true);
			c.m_go = this;
			m_comps.Add(c);
			MonoBehaviour b = c as MonoBehaviour;
			if (m_inScene && !ReferenceEquals(b, null)) {
				EngineLoop.s_behaviours.Add(b);
				EngineLoop.Refresh(new[] { b });
			}
			return c;
		}

		public T GetComponent<T>() {
			foreach (Component c in m_comps) {
				if (c is T) {
					return (T)(object)c;
				}
			}
			return default(T);
		}
		public Component GetComponent(Type type) {
			foreach (Component c in m_comps) {
				if (type.IsInstanceOfType(c)) {
					return c;
				}
			}
			return null;
		}
		public T GetComponentInChildren<T>() {
			T[] all = GetComponentsInChildren<T>();
			return all.Length > 0 ? all[0] : default(T);
		}
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) {
			var list = new List<T>();
			Collect(this, list, includeInactive);
			return list.ToArray();
		}
		static void Collect<T>(GameObject g, List<T> list, bool inactive) {
			if (!inactive && !g.activeInHierarchy) {
				return;
			}
			foreach (Component c in g.m_comps) {
				if (c is T) {
					list.Add((T)(object)c);
				}
			}
			foreach (Transform ch in g.transform.m_children) {
				Collect(ch.m_go, list, inactive);
			}
		}

		public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }
		public void SendMessage(string methodName, object value, SendMessageOptions options) {
			foreach (Component c in m_comps.ToArray()) {
				MonoBehaviour b = c as MonoBehaviour;
				if (!ReferenceEquals(b, null)) {
					EngineLoop.Call(b, methodName, value);
				}
			}
		}
	}
}
