// Stands in for Unity's WWW and WWWForm: a real HTTP GET, but only to this machine (loopback).
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine {
	public class WWW {
		static readonly HttpClient s_http = new HttpClient();
		volatile bool m_done;
		string m_error;
		byte[] m_bytes = new byte[0];
		Texture2D m_texture;

		public WWW(string url) {
			Uri uri;
			// A URL that is not absolute and loopback fails at once with this error here, where
			// Unity's WWW would request it over the network.
			if (!Uri.TryCreate(url, UriKind.Absolute, out uri) || !uri.IsLoopback) {
				m_error = "network unreachable (stand-in: only loopback is contacted)";
				m_done = true;
				return;
			}
			Task.Run(() => {
				try {
					HttpResponseMessage r = s_http.GetAsync(uri).GetAwaiter().GetResult();
					m_bytes = r.Content.ReadAsByteArrayAsync().GetAwaiter().GetResult();
					if (!r.IsSuccessStatusCode) {
						m_error = (int)r.StatusCode + " " + r.ReasonPhrase;
					}
				} catch (Exception e) {
					m_error = e.Message;
				}
				m_done = true;
			});
		}

		public bool isDone { get { return m_done; } }
		public string error { get { return m_done ? m_error : null; } }
		public string text { get { return m_done ? Encoding.UTF8.GetString(m_bytes) : ""; } }
		public Texture2D texture { get { return !m_done || m_bytes.Length == 0 ? null : !ReferenceEquals(m_texture, null) ? m_texture : (m_texture = new Texture2D()); } }
	}

	public class WWWForm { }
}
