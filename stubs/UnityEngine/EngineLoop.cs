// Stands in for Unity's player loop (frames in virtual time: Start, Update, coroutines, destroys), Time and Input.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;

namespace UnityEngine {
	public static class EngineLoop {
		internal static readonly List<GameObject> s_objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> s_behaviours = new List<MonoBehaviour>();
		static readonly List<Coroutine> s_coroutines = new List<Coroutine>();
		internal static readonly List<GameObject> s_destroys = new List<GameObject>();
		static readonly Dictionary<string, MethodInfo> s_methods = new Dictionary<string, MethodInfo>();
		internal static double s_time;
		static int s_building;
		// The objects of the prefab being instantiated (not those the wiring adds), where a field may find its child deeper.
		static HashSet<Transform> s_recipe = new HashSet<Transform>();
		static bool s_quitSent;
		static int s_frame;

		public static int FrameSleepMs;

		public static void RunFrames(int n) {
			for (int i = 0; i < n && !Application.isQuit; i++) {
				Frame();
				if (FrameSleepMs > 0) {
					Thread.Sleep(FrameSleepMs);
				}
			}
		}

		public static void Reset() {
			foreach (GameObject g in s_objects.ToArray()) {
				DestroyNow(g);
			}
			s_objects.Clear();
			s_behaviours.Clear();
			s_coroutines.Clear();
			s_destroys.Clear();
			Resources.Clear();
			PlayerPrefs.Clear();
			Input.Clear();
			s_time = 0;
			s_frame = 0;
			s_building = 0;
			s_quitSent = false;
			Application.isQuit = false;
		}

		static void Frame() {
			s_frame++;
			// Each frame advances a fixed 1/30 s of virtual time, whatever FrameSleepMs or
			// Application.targetFrameRate are; Unity measures real time.
			s_time += 1.0 / 30;
			Input.BeginFrame();
			s_objects.RemoveAll(g => g.m_destroyed);
			s_behaviours.RemoveAll(b => b.m_destroyed);
			MonoBehaviour[] all = s_behaviours.ToArray();
			foreach (MonoBehaviour b in all) {
				if (b && !b.m_started && b.m_awoken && b.m_go.activeInHierarchy) {
					b.m_started = true;
					Call(b, "Start");
				}
			}
			foreach (MonoBehaviour b in all) {
				if (b && b.m_started && b.m_go.activeInHierarchy) {
					Call(b, "Update");
				}
			}
			foreach (Coroutine c in s_coroutines.ToArray()) {
				if (c.m_done) {
					continue;
				}
				if (!c.m_owner || !c.m_owner.gameObject.activeInHierarchy) {
					c.m_done = true;
				} else if (Ready(c)) {
					Step(c);
				}
			}
			s_coroutines.RemoveAll(c => c.m_done);
			GameObject[] due = s_destroys.ToArray();
			s_destroys.Clear();
			foreach (GameObject g in due) {
				DestroyNow(g);
			}
			if (Application.isQuit && !s_quitSent) {
				s_quitSent = true;
				foreach (MonoBehaviour b in s_behaviours.ToArray()) {
					if (b) {
						Call(b, "OnApplicationQuit");
					}
				}
			}
			Input.EndFrame();
		}

		// The method Unity would call by name: the most derived one, any access, at most one parameter.
		internal static MethodInfo FindMethod(Type type, string name) {
			string key = type.FullName + ":" + name;
			MethodInfo found;
			if (s_methods.TryGetValue(key, out found)) {
				return found;
			}
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
			for (Type t = type; found == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType) {
				foreach (MethodInfo m in t.GetMethods(flags)) {
					if (m.Name == name && !m.IsGenericMethodDefinition && m.GetParameters().Length <= 1 && (found == null || m.GetParameters().Length == 0)) {
						found = m;
					}
				}
			}
			return s_methods[key] = found;
		}

		// Calls a game callback; an exception is logged and the loop goes on, as in Unity.
		internal static void Call(MonoBehaviour b, string name, object arg = null) {
			MethodInfo m = FindMethod(b.GetType(), name);
			if (m == null) {
				return;
			}
			try {
				object r = m.Invoke(b, m.GetParameters().Length == 1 ? new[] { arg } : null);
				IEnumerator e = r as IEnumerator;
				if (e != null) {
					StartCoroutine(b, e, null);
				}
			} catch (Exception e) {
				TargetInvocationException t = e as TargetInvocationException;
				Debug.LogException(t != null && t.InnerException != null ? t.InnerException : e);
			}
		}

		// Awake (once the object is active) for all; an inactive object's coroutines stop.
		internal static void Refresh(GameObject root) {
			if (root.m_inScene && s_building == 0) {
				Refresh(root.GetComponentsInChildren<MonoBehaviour>(true));
			}
		}
		internal static void Refresh(MonoBehaviour[] list) {
			if (s_building > 0) {
				return;
			}
			foreach (MonoBehaviour b in list) {
				// Only Awake is called on activation here; OnEnable and OnDisable are never
				// called, unlike Unity.
				if (b && b.m_go.m_inScene && !b.m_awoken && b.m_go.activeInHierarchy) {
					b.m_awoken = true;
					Call(b, "Awake");
				}
			}
			foreach (MonoBehaviour b in list) {
				if (b && b.m_go.m_inScene && !b.m_go.activeInHierarchy) {
					StopCoroutines(b, c => true);
				}
			}
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string name) {
			if (!owner.m_go.activeInHierarchy) {
				Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
				return null;
			}
			var c = new Coroutine { m_owner = owner, m_routine = routine, m_name = name };
			s_coroutines.Add(c);
			Step(c);
			return c;
		}
		internal static void StopCoroutines(MonoBehaviour owner, Predicate<Coroutine> match) {
			foreach (Coroutine c in s_coroutines) {
				if (ReferenceEquals(c.m_owner, owner) && match(c)) {
					c.m_done = true;
				}
			}
		}
		static bool Ready(Coroutine c) {
			if (s_frame < c.m_frame) {
				return false;
			}
			if (c.m_wait is WaitForSeconds) {
				return s_time >= c.m_until - 1e-6;
			}
			WWW w = c.m_wait as WWW;
			if (w != null) {
				return w.isDone;
			}
			// Any other yielded value waits exactly one frame, including a nested Coroutine or
			// WaitForEndOfFrame; in Unity, a coroutine that yields another coroutine waits until
			// that one finishes.
			return true;
		}
		static void Step(Coroutine c) {
			try {
				if (!c.m_routine.MoveNext()) {
					c.m_done = true;
					return;
				}
			} catch (Exception e) {
				c.m_done = true;
				Debug.LogException(e);
				return;
			}
			object w = c.m_routine.Current;
			c.m_wait = w;
			c.m_frame = s_frame + 1;
			WaitForSeconds s = w as WaitForSeconds;
			if (s != null) {
				c.m_until = s_time + s.m_seconds;
			}
		}

		internal static void DestroyNow(GameObject go) {
			if (!go) {
				return;
			}
			foreach (MonoBehaviour b in go.GetComponentsInChildren<MonoBehaviour>(true)) {
				if (b.m_awoken) {
					Call(b, "OnDestroy");
				}
			}
			Transform p = go.transform.m_parent;
			if (p != null) {
				p.m_children.Remove(go.transform);
			}
			go.transform.m_parent = null;
			foreach (Transform t in go.GetComponentsInChildren<Transform>(true)) {
				t.m_go.m_destroyed = true;
				foreach (Component c in t.m_go.m_comps) {
					c.m_destroyed = true;
				}
			}
		}

		internal static Object Find(Type type) {
			foreach (GameObject g in s_objects) {
				if (!g || !g.activeInHierarchy) {
					continue;
				}
				if (type.IsInstanceOfType(g)) {
					return g;
				}
				Component c = g.GetComponent(type);
				if (c) {
					return c;
				}
			}
			return null;
		}

		// Instantiate: a recipe copy (name, component types, children), then the public fields wired, then Awake.
		internal static GameObject Clone(GameObject src, Transform parent) {
			GameObject go;
			var made = new List<Component>();
			s_building++;
			try {
				go = Copy(src, parent, made);
				s_recipe = new HashSet<Transform>(go.GetComponentsInChildren<Transform>(true));
				foreach (Component c in made) {
					Wire(c, 0);
				}
			} finally {
				s_building--;
			}
			Refresh(go);
			return go;
		}
		static GameObject Copy(GameObject src, Transform parent, List<Component> made) {
			var go = new GameObject(src.name) { m_active = src.m_active };
			Transform t = go.transform, s = src.transform;
			t.localPosition = s.localPosition;
			t.localRotation = s.localRotation;
			t.localScale = s.localScale;
			if (parent != null) {
				t.SetParent(parent, false);
			}
			foreach (Component c in src.m_comps) {
				if (c is Transform) {
					continue;
				}
				// Only the component's type is copied, not its field values, whereas Unity's
				// Instantiate copies serialized field values.
				made.Add(go.AddComponent(c.GetType()));
			}
			foreach (Transform ch in s.m_children.ToArray()) {
				Copy(ch.m_go, t, made);
			}
			return go;
		}
		// A null public field of a GameObject / Transform / Component type gets a child named after it (lists and arrays: five).
		static void Wire(Component c, int depth) {
			if (depth >= 3) {
				return;
			}
			foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)) {
				if (f.IsInitOnly) {
					continue;
				}
				Type ft = f.FieldType, et = null;
				if (ft.IsArray) {
					et = ft.GetElementType();
				} else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)) {
					et = ft.GetGenericArguments()[0];
				}
				object v = f.GetValue(c);
				if (et == null) {
					// Unity leaves a null reference field null on Instantiate; here a child is
					// found or made for it.
					if (v == null && Wirable(ft, c)) {
						f.SetValue(c, Child(c, f.Name, ft, depth));
					}
					continue;
				}
				IList old = v as IList;
				if (!Wirable(et, c) || (old != null && old.Count > 0)) {
					continue;
				}
				IList list = ft.IsArray ? Array.CreateInstance(et, 5) : (IList)Activator.CreateInstance(ft);
				for (int i = 0; i < 5; i++) {
					object o = Child(c, f.Name + "_" + i, et, depth);
					if (ft.IsArray) {
						list[i] = o;
					} else {
						list.Add(o);
					}
				}
				f.SetValue(c, list);
			}
		}
		static bool Wirable(Type t, Component owner) {
			return t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t) && !t.IsAbstract && !t.ContainsGenericParameters
				&& t != typeof(MonoBehaviour) && t != owner.GetType();
		}
		// A child that prefabs.txt placed under another child of the prefab ("<path>/m_go_role/m_btn_buy").
		static Transform Nested(Transform t, string name) {
			foreach (Transform ch in t.m_children) {
				if (!s_recipe.Contains(ch)) {
					continue;
				}
				Transform found = ch.name == name ? ch : Nested(ch, name);
				if (found != null) {
					return found;
				}
			}
			return null;
		}
		static object Child(Component owner, string name, Type type, int depth) {
			Transform t = owner.transform.Find(name);
			if (ReferenceEquals(t, null)) {
				t = Nested(owner.transform, name);
			}
			if (t == null) {
				t = new GameObject(name).transform;
				t.SetParent(owner.transform, false);
			}
			if (type == typeof(GameObject)) {
				return t.m_go;
			}
			if (type == typeof(Transform)) {
				return t;
			}
			Component c = t.m_go.GetComponent(type);
			if (c == null) {
				c = t.m_go.AddComponent(type);
				Wire(c, depth + 1);
			}
			return c;
		}
	}

	public static class Time {
		/// <summary>
		/// This is fixed at 1/30 s here, whereas Unity reports the real time of the last frame.
		/// </summary>
		public static float deltaTime { get { return 1f / 30f; } }
		/// <summary>
		/// This is the loop's virtual time here, not real time since startup as in Unity.
		/// </summary>
		public static float realtimeSinceStartup { get { return (float)EngineLoop.s_time; } }
	}

	public enum KeyCode { Escape = 27 }

	public static class Input {
		static HashSet<KeyCode> s_next = new HashSet<KeyCode>(), s_now = new HashSet<KeyCode>();

		public static bool GetKeyDown(KeyCode key) { return s_now.Contains(key); }
		// Stand-in: the key counts as pressed during the next frame only.
		public static void PressKey(KeyCode key) { s_next.Add(key); }
		internal static void BeginFrame() {
			s_now = s_next;
			s_next = new HashSet<KeyCode>();
		}
		internal static void EndFrame() { s_now.Clear(); }
		internal static void Clear() {
			s_now.Clear();
			s_next.Clear();
		}
	}
}
