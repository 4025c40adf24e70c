// Stand-in for UnityEngine.WWW and WWWForm over HttpClient: GET, or POST of a form's fields (url-encoded, or
// multipart when it holds binary data); text is decoded as UTF-8. The game's server address
// (http://api.game-server.example/...) is pointed at the setting PROGRAM_SERVER (a base URL such as
// http://127.0.0.1:8085/); without the setting such requests fail at once with an error, as offline.
// A request is waited for the first time its result is looked at (isDone, text, a yield), so a run doesn't
// depend on how fast the machine is.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
		internal readonly List<(string name, byte[] data, string file, string mime)> files = new List<(string, byte[], string, string)>();
		public void AddField(string fieldName, string value) => fields.Add(new KeyValuePair<string, string>(fieldName, value ?? ""));
		public void AddField(string fieldName, int i) => AddField(fieldName, i.ToString(System.Globalization.CultureInfo.InvariantCulture));
		public void AddBinaryData(string fieldName, byte[] contents) => AddBinaryData(fieldName, contents, fieldName + ".dat", "application/octet-stream");
		public void AddBinaryData(string fieldName, byte[] contents, string fileName) => AddBinaryData(fieldName, contents, fileName, "application/octet-stream");
		public void AddBinaryData(string fieldName, byte[] contents, string fileName, string mimeType) => files.Add((fieldName, contents ?? new byte[0], fileName ?? fieldName, mimeType ?? "application/octet-stream"));

		internal HttpContent Content()
		{
			if (files.Count == 0) return new FormUrlEncodedContent(fields);
			string boundary = "UnityFormBoundary" + Guid.NewGuid().ToString("N");
			var m = new MultipartFormDataContent(boundary);
			m.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("multipart/form-data; boundary=" + boundary);
			foreach (var f in fields) m.Add(new StringContent(f.Value, Encoding.UTF8), f.Key);
			foreach (var f in files)
			{
				var b = new ByteArrayContent(f.data);
				b.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(f.mime);
				m.Add(b, f.name, f.file);
			}
			return m;
		}
		public byte[] data => Content().ReadAsByteArrayAsync().Result;
	}

	public class WWW : IDisposable
	{
		const string GameServer = "http://api.game-server.example/";
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
		readonly Task<(byte[] body, string error, Dictionary<string, string> headers)> task;
		byte[] body;
		string err;
		Dictionary<string, string> headers;
		bool finished;

		public string url { get; }

		public WWW(string url) : this(url, (HttpContent)null) { }
		public WWW(string url, WWWForm form) : this(url, form?.Content()) { }
		public WWW(string url, byte[] postData) : this(url, postData != null ? new ByteArrayContent(postData) : null) { }
		public WWW(string url, byte[] postData, Dictionary<string, string> headers) : this(url, Headed(postData, headers)) { }

		WWW(string url, HttpContent content)
		{
			this.url = url;
			task = Send(Rewrite(url), content);
		}

		static HttpContent Headed(byte[] postData, Dictionary<string, string> headers)
		{
			var c = new ByteArrayContent(postData ?? new byte[0]);
			if (headers != null) foreach (var h in headers) c.Headers.TryAddWithoutValidation(h.Key, h.Value);
			return c;
		}

		internal static string Rewrite(string url)
		{
			if (url == null || !url.StartsWith(GameServer, StringComparison.OrdinalIgnoreCase)) return url;
			string server = Environment.GetEnvironmentVariable("PROGRAM_SERVER");
			if (string.IsNullOrEmpty(server)) return null;
			return server.TrimEnd('/') + "/" + url.Substring(GameServer.Length);
		}

		static async Task<(byte[], string, Dictionary<string, string>)> Send(string url, HttpContent content)
		{
			if (url == null) return (new byte[0], "Cannot resolve destination host", new Dictionary<string, string>());
			try
			{
				using var req = new HttpRequestMessage(content == null ? HttpMethod.Get : HttpMethod.Post, url) { Content = content };
				using var res = await client.SendAsync(req).ConfigureAwait(false);
				var bytes = await res.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
				var hs = new Dictionary<string, string>();
				foreach (var h in res.Headers) hs[h.Key.ToUpperInvariant()] = string.Join(", ", h.Value);
				foreach (var h in res.Content.Headers) hs[h.Key.ToUpperInvariant()] = string.Join(", ", h.Value);
				string e = res.IsSuccessStatusCode ? null : (int)res.StatusCode + " " + res.ReasonPhrase;
				return (bytes, e, hs);
			}
			catch (Exception ex)
			{
				return (new byte[0], ex is TaskCanceledException ? "Request timeout" : "Cannot connect to destination host (" + (ex.InnerException ?? ex).Message + ")", new Dictionary<string, string>());
			}
		}

		void Finish()
		{
			if (finished) return;
			(body, err, headers) = task.Result;
			finished = true;
		}

		public bool isDone { get { Finish(); return true; } }
		public float progress => isDone ? 1f : 0f;
		public string error { get { Finish(); return err; } }
		public byte[] bytes { get { Finish(); return body; } }
		public string text { get { Finish(); return Encoding.UTF8.GetString(body); } }
		public int bytesDownloaded => bytes.Length;
		public Dictionary<string, string> responseHeaders { get { Finish(); return headers; } }
		public Texture2D texture
		{
			get
			{
				var t = new Texture2D(8, 8);
				if (!t.LoadImage(bytes)) { t = new Texture2D(8, 8); }
				return t;
			}
		}
		public void LoadImageIntoTexture(Texture2D tex) => tex.LoadImage(bytes);
		public void Dispose() { }
		public static string EscapeURL(string s) => Uri.EscapeDataString(s ?? "");
		public static string UnEscapeURL(string s) => Uri.UnescapeDataString(s ?? "");
	}
}
