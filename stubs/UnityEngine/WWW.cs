// Stands in for Unity's WWW and WWWForm: a real HTTP request, but only to this machine (loopback).
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine {
	public class WWW : IDisposable {
		static readonly HttpClient s_http = new HttpClient();
		volatile bool m_done;
		string m_error;
		byte[] m_bytes;
		Texture2D m_texture;

		public WWW(string url) : this(url, null) { }
		public WWW(string url, WWWForm form) {
			this.url = url;
			if (!Uri.TryCreate(url, UriKind.Absolute, out Uri uri) || !uri.IsLoopback) {
				m_error = "network unreachable (stand-in: only loopback is contacted)";
				m_done = true;
				return;
			}
			Task.Run(async () => {
				try {
					HttpResponseMessage r = form == null ? await s_http.GetAsync(uri) : await s_http.PostAsync(uri, new FormUrlEncodedContent(form.m_fields));
					m_bytes = await r.Content.ReadAsByteArrayAsync();
					if (!r.IsSuccessStatusCode) m_error = (int)r.StatusCode + " " + r.ReasonPhrase;
				} catch (Exception e) {
					m_error = e.Message;
				}
				m_done = true;
			});
		}

		public string url { get; }
		public bool isDone { get { return m_done; } }
		public string error { get { return m_done ? m_error : null; } }
		public byte[] bytes { get { return m_done && m_bytes != null ? m_bytes : new byte[0]; } }
		public string text { get { return Encoding.UTF8.GetString(bytes); } }
		public Texture2D texture { get { return bytes.Length == 0 ? null : m_texture ?? (m_texture = new Texture2D()); } }
		public void Dispose() { }
	}

	public class WWWForm {
		internal readonly List<KeyValuePair<string, string>> m_fields = new List<KeyValuePair<string, string>>();

		public void AddField(string fieldName, string value) { m_fields.Add(new KeyValuePair<string, string>(fieldName, value)); }
	}
}
