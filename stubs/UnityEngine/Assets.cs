// Stands in for Unity's Resources and asset/renderer types (TextAsset, Texture2D, Sprite, Material, renderers, colliders).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace UnityEngine {
	public static class Resources {
		static readonly Dictionary<string, Object> s_cache = new Dictionary<string, Object>();
		static readonly string[] s_exts = { ".txt", ".csv", ".json", ".xml", ".bytes" };
		static Dictionary<string, string[]> s_prefabs;
		static string s_prefabsRoot;

		// Stand-in: the folder the game's Resources files are read from.
		public static string RootPath { get; set; } = Path.Combine(AppContext.BaseDirectory, "Resources");

		public static Object Load(string path) { return Load(path, typeof(Object)); }
		public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
		public static Object Load(string path, Type type) {
			string key = RootPath + "|" + type.FullName + "|" + path;
			if (s_cache.TryGetValue(key, out Object o)) return o;
			if (type.IsAssignableFrom(typeof(TextAsset))) o = LoadText(path);
			if (o == null && type != typeof(TextAsset)) {
				if (type.IsAssignableFrom(typeof(GameObject))) o = Prefab(path);
				else if (typeof(Component).IsAssignableFrom(type)) o = Prefab(path).GetComponent(type);
				else {
					o = (Object)Activator.CreateInstance(type.IsAssignableFrom(typeof(Texture2D)) ? typeof(Texture2D) : type, true);
					o.name = path.Substring(path.LastIndexOf('/') + 1);
				}
			}
			return s_cache[key] = o;
		}
		internal static void Clear() {
			s_cache.Clear();
			s_prefabs = null;
		}

		static TextAsset LoadText(string path) {
			foreach (string ext in s_exts) {
				string file = Path.Combine(RootPath, path + ext);
				if (File.Exists(file)) return new TextAsset(File.ReadAllBytes(file)) { name = Path.GetFileName(path) };
			}
			return null;
		}

		// A placeholder prefab: the component named like the path's last segment (or + "Mediator"), or those prefabs.txt lists.
		static GameObject Prefab(string path) {
			string key = "prefab|" + RootPath + "|" + path;
			if (s_cache.TryGetValue(key, out Object o)) return (GameObject)o;
			string name = path.Substring(path.LastIndexOf('/') + 1);
			var go = new GameObject(name, false);
			if (Listed().TryGetValue(path, out string[] comps)) {
				foreach (string c in comps) {
					Type t = FindType(c);
					if (t != null) go.AddComponent(t);
					else Debug.LogWarning("prefabs.txt: no component type " + c);
				}
			} else {
				Type t = FindType(name) ?? FindType(name + "Mediator");
				if (t != null) go.AddComponent(t);
			}
			// A line "<path>/<child>[/...] <Component>..." gives a child of the prefab its components.
			foreach (KeyValuePair<string, string[]> kv in Listed()) {
				if (!kv.Key.StartsWith(path + "/")) continue;
				Transform t = go.transform;
				foreach (string n in kv.Key.Substring(path.Length + 1).Split('/')) {
					Transform ch = t.Find(n);
					if (ch == null) {
						ch = new GameObject(n, false).transform;
						ch.SetParent(t, false);
					}
					t = ch;
				}
				foreach (string c in kv.Value) {
					Type ct = FindType(c);
					if (ct != null && t.gameObject.GetComponent(ct) == null) t.gameObject.AddComponent(ct);
				}
			}
			s_cache[key] = go;
			return go;
		}
		static Dictionary<string, string[]> Listed() {
			if (s_prefabs != null && s_prefabsRoot == RootPath) return s_prefabs;
			s_prefabs = new Dictionary<string, string[]>();
			s_prefabsRoot = RootPath;
			string file = Path.Combine(RootPath, "prefabs.txt");
			if (!File.Exists(file)) return s_prefabs;
			foreach (string line in File.ReadAllLines(file)) {
				string[] p = line.Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
				if (p.Length > 0 && !p[0].StartsWith("#")) s_prefabs[p[0]] = p.Skip(1).ToArray();
			}
			return s_prefabs;
		}
		// A component type by simple name, in the stand-ins or any assembly built on them.
		static Type FindType(string name) {
			Assembly stubs = typeof(Object).Assembly;
			string stubsName = stubs.GetName().Name;
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies()) {
				if (a != stubs && !a.GetReferencedAssemblies().Any(r => r.Name == stubsName)) continue;
				foreach (Type t in a.GetTypes()) {
					if (t.Name == name && typeof(Component).IsAssignableFrom(t) && !t.IsAbstract && !t.IsGenericTypeDefinition) return t;
				}
			}
			return null;
		}
	}

	public class TextAsset : Object {
		readonly byte[] m_bytes;
		string m_text;

		public TextAsset(string text) { m_text = text; m_bytes = Encoding.UTF8.GetBytes(text); }
		internal TextAsset(byte[] bytes) { m_bytes = bytes; }
		public byte[] bytes { get { return m_bytes; } }
		public string text { get { return m_text ?? (m_text = new StreamReader(new MemoryStream(m_bytes), Encoding.UTF8, true).ReadToEnd()); } }
	}

	public class Texture : Object {
		public virtual int width { get; set; }
		public virtual int height { get; set; }
	}

	public class Texture2D : Texture {
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
		// The blank placeholder Resources.Load and WWW give.
		internal Texture2D() : this(2, 2) { }
	}

	public class Sprite : Object {
		Sprite() { }
		public Texture2D texture { get; private set; }
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit = 100f) {
			return new Sprite { texture = texture, name = texture ? texture.name : "" };
		}
	}

	public class Material : Object {
		internal Material() { }
	}

	public abstract class Renderer : Component {
		public bool enabled { get; set; } = true;
		public int sortingOrder { get; set; }
	}

	public class SpriteRenderer : Renderer {
		public Sprite sprite { get; set; }
		public Color color { get; set; } = Color.white;
	}

	public class MeshRenderer : Renderer { }

	public abstract class Collider : Component {
		public bool enabled { get; set; } = true;
	}

	public class BoxCollider : Collider {
		public Vector3 size { get; set; } = Vector3.one;
	}
}
