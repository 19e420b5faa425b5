// Stands in for Unity's Resources and asset/renderer types (TextAsset, Texture2D, Sprite, Material, renderers, BoxCollider).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Resources {
		static readonly Dictionary<string, Object> s_cache = new Dictionary<string, Object>();
		// Stand-in: the folder the game's data files are read from (the build copies src/Resources there).
		public static string RootPath = Path.Combine(AppContext.BaseDirectory, "Resources");
		static Dictionary<string, string[]> s_prefabs;

		public static T Load<T>(string path) where T : Object {
			string key = typeof(T).FullName + "|" + path;
			Object o;
			if (s_cache.TryGetValue(key, out o)) {
				return (T)o;
			}
			if (typeof(T) == typeof(TextAsset)) {
				o = LoadText(path);
			} else if (typeof(T) == typeof(GameObject)) {
				o = Prefab(path);
			} else {
				// Any other asset type gives a fresh blank object named after the path's last
				// segment, whether or not a file exists; Unity returns null when nothing is at the
				// path.
				o = (Object)Activator.CreateInstance(typeof(T), true);
				o.name = path.Substring(path.LastIndexOf('/') + 1);
			}
			return (T)(s_cache[key] = o);
		}
		internal static void Clear() {
			s_cache.Clear();
			s_prefabs = null;
		}

		static TextAsset LoadText(string path) {
			// Only .txt and .csv files are tried here, whereas Unity also loads text assets from
			// other extensions such as .json, .xml or .bytes.
			foreach (string ext in new[] { ".txt", ".csv" }) {
				string file = Path.Combine(RootPath, path + ext);
				if (File.Exists(file)) {
					return new TextAsset(File.ReadAllText(file)) { name = Path.GetFileName(path) };
				}
			}
			return null;
		}

		// A placeholder prefab: the component named like the path's last segment (or + "Mediator"), or those prefabs.txt lists.
		static GameObject Prefab(string path) {
			string name = path.Substring(path.LastIndexOf('/') + 1);
			var go = new GameObject(name, false);
			string[] comps;
			if (Listed().TryGetValue(path, out comps)) {
				foreach (string c in comps) {
					Type t = FindType(c);
					if (t != null) {
						go.AddComponent(t);
					} else {
						Debug.LogWarning("prefabs.txt: no component type " + c);
					}
				}
			} else {
				Type t = FindType(name);
				if (t == null) {
					t = FindType(name + "Mediator");
				}
				if (t != null) {
					go.AddComponent(t);
				}
			}
			// A line "<path>/<child>[/...] <Component>..." gives a child of the prefab its components.
			foreach (KeyValuePair<string, string[]> kv in Listed()) {
				if (!kv.Key.StartsWith(path + "/")) {
					continue;
				}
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
					if (ct != null && t.gameObject.GetComponent(ct) == null) {
						t.gameObject.AddComponent(ct);
					}
				}
			}
			return go;
		}
		static Dictionary<string, string[]> Listed() {
			if (s_prefabs != null) {
				return s_prefabs;
			}
			s_prefabs = new Dictionary<string, string[]>();
			foreach (string line in File.ReadAllLines(Path.Combine(RootPath, "prefabs.txt"))) {
				string[] p = line.Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
				if (p.Length > 0 && !p[0].StartsWith("#")) {
					s_prefabs[p[0]] = p.Skip(1).ToArray();
				}
			}
			return s_prefabs;
		}
		// A component type by simple name, in the stand-ins or any assembly built on them.
		static Type FindType(string name) {
			Assembly stubs = typeof(Object).Assembly;
			string stubsName = stubs.GetName().Name;
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies()) {
				if (a != stubs && !a.GetReferencedAssemblies().Any(r => r.Name == stubsName)) {
					continue;
				}
				foreach (Type t in a.GetTypes()) {
					if (t.Name == name && typeof(Component).IsAssignableFrom(t) && !t.IsAbstract && !t.IsGenericTypeDefinition) {
						return t;
					}
				}
			}
			return null;
		}
	}

	public class TextAsset : Object {
		internal TextAsset(string text) { this.text = text; }
		public string text { get; }
	}

	public class Texture : Object {
		/// <summary>
		/// Every texture reports a fixed size of 2 by 2 here; Unity gives the texture's real
		/// dimensions.
		/// </summary>
		public int width { get { return 2; } }
		public int height { get { return 2; } }
	}

	// The blank placeholder Resources.Load and WWW give.
	public class Texture2D : Texture {
		internal Texture2D() { }
	}

	public class Sprite : Object {
		Sprite() { }
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit) {
			// The rect, pivot and pixelsPerUnit arguments are ignored here; Unity builds the
			// sprite from them.
			return new Sprite { name = texture.name };
		}
	}

	public class Material : Object {
		internal Material() { }
	}

	public abstract class Renderer : Component {
		public int sortingOrder { get; set; }
	}

	public class SpriteRenderer : Renderer {
		public Sprite sprite { get; set; }
		public Color color { get; set; } = Color.white;
	}

	public class MeshRenderer : Renderer { }

	public class BoxCollider : Component {
		public Vector3 size { get; set; } = Vector3.one;
	}
}
