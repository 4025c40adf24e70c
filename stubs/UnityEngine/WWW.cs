// Stand-in for UnityEngine.WWW and WWWForm over HttpClient: GET, or POST of a form's fields (url-encoded, or
// multipart when it holds binary data); text is decoded as UTF-8. The game's server address
// (https://api.game-server.example/...) is pointed at the setting PROGRAM_SERVER (a base URL such as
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
	}

	public class WWW : IDisposable
	{
		const string GameServer = "https://api.game-server.example/";
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
		readonly Task<(byte[] body, string error)> task;
		byte[] body;
		string err;
		bool finished;

		public string url { get; }

		public WWW(string url) : this(url, (HttpContent)null) { }
		public WWW(string url, WWWForm form) : this(url, form?.Content()) { }

		WWW(string url, HttpContent content)
		{
			this.url = url;
			task = Send(Rewrite(url), content);
		}

		internal static string Rewrite(string url)
		{
			if (url == null || !url.StartsWith(GameServer, StringComparison.OrdinalIgnoreCase)) return url;
			string server = Environment.GetEnvironmentVariable("PROGRAM_SERVER");
			if (string.IsNullOrEmpty(server)) return null;
			return server.TrimEnd('/') + "/" + url.Substring(GameServer.Length);
		}

		static async Task<(byte[], string)> Send(string url, HttpContent content)
		{
			if (url == null) return (new byte[0], "Cannot resolve destination host");
			try
			{
				using var req = new HttpRequestMessage(content == null ? HttpMethod.Get : HttpMethod.Post, url) { Content = content };
				using var res = await client.SendAsync(req).ConfigureAwait(false);
				var bytes = await res.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
				string e = res.IsSuccessStatusCode ? null : (int)res.StatusCode + " " + res.ReasonPhrase;
				return (bytes, e);
			}
			catch (Exception ex)
			{
				return (new byte[0], ex is TaskCanceledException ? "Request timeout" : "Cannot connect to destination host (" + (ex.InnerException ?? ex).Message + ")");
			}
		}

		void Finish()
		{
			if (finished) return;
			(body, err) = task.Result;
			finished = true;
		}

		public bool isDone { get { Finish(); return true; } }
		public string error { get { Finish(); return err; } }
		public byte[] bytes { get { Finish(); return body; } }
		public string text { get { Finish(); return Encoding.UTF8.GetString(body); } }
		public Texture2D texture
		{
			get
			{
				var t = new Texture2D(8, 8);
				if (!t.LoadImage(bytes)) { t = new Texture2D(8, 8); }
				return t;
			}
		}
		public void Dispose() { }
	}
}
