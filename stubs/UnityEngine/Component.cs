// Stands in for Unity's Component, Transform, MonoBehaviour and the coroutine types.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public abstract class Component : Object {
		internal GameObject m_go;

		public GameObject gameObject { get { return m_go; } }
		public Transform transform { get { return m_go.transform; } }
		public override string name { get { return m_go.name; } set { m_go.name = value; } }
		public T GetComponent<T>() { return m_go.GetComponent<T>(); }
		public T GetComponentInChildren<T>() { return m_go.GetComponentInChildren<T>(); }
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return m_go.GetComponentsInChildren<T>(includeInactive); }
	}

	public class Transform : Component {
		internal Transform m_parent;
		internal readonly List<Transform> m_children = new List<Transform>();

		internal Transform() { }
		public Vector3 localPosition { get; set; }
		public Quaternion localRotation { get; set; } = Quaternion.identity;
		public Vector3 localScale { get; set; } = Vector3.one;
		public Transform parent { get { return m_parent; } set { SetParent(value, true); } }
		public int childCount { get { return m_children.Count; } }

		// Local values are kept either way (nothing is drawn, so world positions are not kept).
		public void SetParent(Transform p, bool worldPositionStays) {
			if (ReferenceEquals(p, m_parent)) {
				return;
			}
			if (m_parent != null) {
				m_parent.m_children.Remove(this);
			}
			m_parent = p;
			if (p != null) {
				p.m_children.Add(this);
			}
			EngineLoop.Refresh(m_go);
		}
		public Transform GetChild(int index) { return m_children[index]; }
		// Direct children by name; "a/b" walks down.
		public Transform Find(string path) {
			Transform t = this;
			foreach (string part in path.Split('/')) {
				t = t.m_children.Find(c => c.name == part);
				if (t == null) {
					return null;
				}
			}
			return t;
		}
		public Transform FindChild(string path) { return Find(path); }
	}

	public class MonoBehaviour : Component {
		internal bool m_awoken, m_started;

		public Coroutine StartCoroutine(IEnumerator routine) { return EngineLoop.StartCoroutine(this, routine, null); }
		public Coroutine StartCoroutine(string methodName) {
			MethodInfo m = EngineLoop.FindMethod(GetType(), methodName);
			// A name that matches no method throws a NullReferenceException here, whereas Unity
			// does not throw for it.
			return EngineLoop.StartCoroutine(this, (IEnumerator)m.Invoke(this, new object[m.GetParameters().Length]), methodName);
		}
		// As in Unity, the string form stops only coroutines started by name.
		public void StopCoroutine(string methodName) { EngineLoop.StopCoroutines(this, c => c.m_name == methodName); }
	}

	public sealed class Coroutine {
		internal MonoBehaviour m_owner;
		internal IEnumerator m_routine;
		internal string m_name;
		internal object m_wait;
		internal int m_frame;
		internal double m_until;
		internal bool m_done;
		internal Coroutine() { }
	}

	public sealed class WaitForSeconds {
		internal readonly float m_seconds;
		public WaitForSeconds(float seconds) { m_seconds = seconds; }
	}
}
