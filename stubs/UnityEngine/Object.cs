// Stands in for Unity's UnityEngine.Object: names, "a destroyed object equals null", Instantiate/Destroy/Find.
using System;
using System.Runtime.CompilerServices;

namespace UnityEngine {
	public class Object {
		internal bool m_destroyed;
		string m_name = "";

		public virtual string name { get { return m_name; } set { m_name = value; } }

		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.m_destroyed; }
		public static bool operator ==(Object a, Object b) { bool x = a, y = b; return x && y ? ReferenceEquals(a, b) : x == y; }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) {
			Object u = o as Object;
			return !ReferenceEquals(u, null) ? this == u : o == null && !this;
		}
		public override int GetHashCode() { return RuntimeHelpers.GetHashCode(this); }
		public override string ToString() { return m_destroyed ? "null" : name + " (" + GetType().FullName + ")"; }

		public static GameObject Instantiate(GameObject original) { return EngineLoop.Clone(original, null); }
		public static GameObject Instantiate(GameObject original, Transform parent) { return EngineLoop.Clone(original, parent); }
		/// <summary>
		/// Only a GameObject can be destroyed here; Unity's Destroy also takes a component.
		/// </summary>
		public static void Destroy(GameObject obj) {
			if (obj) {
				EngineLoop.s_destroys.Add(obj);
			}
		}
		public static Object FindObjectOfType(Type type) { return EngineLoop.Find(type); }
	}

	public class ScriptableObject : Object { }
}
