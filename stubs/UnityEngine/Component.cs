// Stands in for Unity's Component, Transform, Behaviour, MonoBehaviour and the coroutine types.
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
		public Component GetComponent(System.Type type) { return m_go.GetComponent(type); }
		public T GetComponentInChildren<T>(bool includeInactive = false) { return m_go.GetComponentInChildren<T>(includeInactive); }
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return m_go.GetComponentsInChildren<T>(includeInactive); }
	}

	public class Transform : Component, IEnumerable {
		internal Transform m_parent;
		internal readonly List<Transform> m_children = new List<Transform>();

		internal Transform() { }
		public Vector3 localPosition { get; set; }
		public Quaternion localRotation { get; set; } = Quaternion.identity;
		public Vector3 localScale { get; set; } = Vector3.one;
		public Transform parent { get { return m_parent; } set { SetParent(value, true); } }
		public int childCount { get { return m_children.Count; } }

		public void SetParent(Transform p) { SetParent(p, true); }
		// Local values are kept either way (nothing is drawn, so world positions are not kept).
		public void SetParent(Transform p, bool worldPositionStays) {
			if (ReferenceEquals(p, m_parent)) return;
			if (m_parent != null) m_parent.m_children.Remove(this);
			m_parent = p;
			if (p != null) p.m_children.Add(this);
			EngineLoop.Refresh(m_go);
		}
		public Transform GetChild(int index) { return m_children[index]; }
		// Direct children by name; "a/b" walks down.
		public Transform Find(string path) {
			Transform t = this;
			foreach (string part in path.Split('/')) {
				t = t.m_children.Find(c => c.name == part);
				if (t == null) return null;
			}
			return t;
		}
		public Transform FindChild(string path) { return Find(path); }
		public IEnumerator GetEnumerator() { return new List<Transform>(m_children).GetEnumerator(); }
	}

	public abstract class Behaviour : Component {
		bool m_enabled = true;

		public bool enabled {
			get { return m_enabled; }
			set {
				if (m_enabled == value) return;
				m_enabled = value;
				if (m_go != null && this is MonoBehaviour b) EngineLoop.Refresh(new[] { b });
			}
		}
		public bool isActiveAndEnabled { get { return m_enabled && m_go.activeInHierarchy; } }
	}

	public class MonoBehaviour : Behaviour {
		internal bool m_awoken, m_onEnabled, m_started;

		public Coroutine StartCoroutine(IEnumerator routine) { return EngineLoop.StartCoroutine(this, routine, null); }
		public Coroutine StartCoroutine(string methodName) {
			MethodInfo m = EngineLoop.FindMethod(GetType(), methodName);
			if (m == null) {
				Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
				return null;
			}
			return EngineLoop.StartCoroutine(this, (IEnumerator)m.Invoke(this, new object[m.GetParameters().Length]), methodName);
		}
		// As in Unity, the string form stops only coroutines started by name.
		public void StopCoroutine(string methodName) { EngineLoop.StopCoroutines(this, c => c.m_name == methodName); }
		public void StopAllCoroutines() { EngineLoop.StopCoroutines(this, c => true); }
		public void Invoke(string methodName, float time) { EngineLoop.s_invokes.Add(new EngineLoop.Timer { owner = this, method = methodName, at = EngineLoop.s_time + time }); }
		public void CancelInvoke() { EngineLoop.s_invokes.RemoveAll(t => t.owner == this); }
		public void CancelInvoke(string methodName) { EngineLoop.s_invokes.RemoveAll(t => t.owner == this && t.method == methodName); }
	}

	public class YieldInstruction { }

	public sealed class Coroutine : YieldInstruction {
		internal MonoBehaviour m_owner;
		internal IEnumerator m_routine;
		internal string m_name;
		internal object m_wait;
		internal int m_frame;
		internal double m_until;
		internal bool m_done;
		internal Coroutine() { }
	}

	public sealed class WaitForSeconds : YieldInstruction {
		internal readonly float m_seconds;
		public WaitForSeconds(float seconds) { m_seconds = seconds; }
	}
}
