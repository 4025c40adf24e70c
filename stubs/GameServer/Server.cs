// Stand-in for the game's PHP server (https://api.game-server.example/): a small HttpListener bound to
// 127.0.0.1 that answers every endpoint of _Path.url.server the game calls through WWW/WWWForm, in the
// reply forms its callers parse ("Status¤record¤record", fields split by '¦'). It keeps its data in
// files under the folder it is given (Accounts.cs, Worlds.cs) and serves version/ and creation/world_cloud/ files
// from that folder. Start: dotnet run --project stubs/GameServer -- [port] [dataDir]
// (or env GAME_SERVER_PORT, default 8085, and GAME_SERVER_DATA, default ./server-data).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

namespace GameServer
{
	public partial class Server
	{
		HttpListener listener;
		Task loop;
		string root;
		readonly object gate = new object();
		readonly Dictionary<string, Func<Form, string>> routes = new Dictionary<string, Func<Form, string>>();

		public int Port { get; private set; }
		public string Url { get { return "http://127.0.0.1:" + Port + "/"; } }

		public static void Main(string[] args)
		{
			string port = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("GAME_SERVER_PORT");
			string data = args.Length > 1 ? args[1] : Environment.GetEnvironmentVariable("GAME_SERVER_DATA");
			Server server = new Server();
			server.Start(string.IsNullOrEmpty(data) ? "server-data" : data, string.IsNullOrEmpty(port) ? 8085 : int.Parse(port));
			Console.WriteLine("Game server stand-in on " + server.Url + " with data in " + server.root);
			ManualResetEvent end = new ManualResetEvent(false);
			Console.CancelKeyPress += (s, e) => { e.Cancel = true; end.Set(); };
			AppDomain.CurrentDomain.ProcessExit += (s, e) => end.Set();
			end.WaitOne();
			server.Stop();
		}

		/// <summary>Listens on 127.0.0.1:Port (0 takes a free port) and returns the port.</summary>
		public int Start(string dataDir, int port)
		{
			root = Path.GetFullPath(dataDir);
			Directory.CreateDirectory(root);
			Routes();
			for (int attempt = 0; ; attempt++)
			{
				Port = port != 0 ? port : Free_Port();
				listener = new HttpListener();
				listener.Prefixes.Add(Url);
				try { listener.Start(); break; }
				catch (HttpListenerException) { listener.Close(); if (port != 0 || attempt > 5) throw; }
			}
			loop = Task.Run(Loop);
			return Port;
		}

		public void Stop()
		{
			if (listener == null) return;
			listener.Close();
			try { loop.Wait(2000); } catch (AggregateException) { }
			listener = null;
		}

		static int Free_Port()
		{
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			return port;
		}

		async Task Loop()
		{
			while (true)
			{
				HttpListenerContext context;
				try { context = await listener.GetContextAsync(); }
				catch (Exception) { return; }
				_ = Task.Run(() => Handle(context));
			}
		}

		void Handle(HttpListenerContext context)
		{
			HttpListenerResponse response = context.Response;
			byte[] body;
			try
			{
				string path = Uri.UnescapeDataString(context.Request.Url.AbsolutePath).TrimStart('/');
				Func<Form, string> route;
				if (routes.TryGetValue(path, out route))
				{
					Form form = Form.Read(context.Request);
					string reply;
					lock (gate) { reply = route(form); }
					if (reply == null) { response.StatusCode = 400; reply = "Fail"; }
					response.ContentType = "text/plain; charset=utf-8";
					body = Encoding.UTF8.GetBytes(reply);
				}
				else
				{
					string file = Static_File(path);
					if (file == null) { response.StatusCode = 404; body = Encoding.UTF8.GetBytes("Not found"); }
					else
					{
						lock (gate) { body = File.ReadAllBytes(file); }
						response.ContentType = file.EndsWith(".txt") ? "text/plain; charset=utf-8" :
							file.EndsWith(".png") ? "image/png" : "application/octet-stream";
					}
				}
			}
			catch (Exception e)
			{
				response.StatusCode = 500;
				body = Encoding.UTF8.GetBytes(e.Message);
			}
			try
			{
				response.ContentLength64 = body.Length;
				response.OutputStream.Write(body, 0, body.Length);
				response.Close();
			}
			catch (Exception) { }
		}

		/// <summary>Only the update check file and shared world files are served as they are.</summary>
		string Static_File(string path)
		{
			if (!path.StartsWith("version/") && !path.StartsWith(World_Folder + "/")) return null;
			string full = Path.GetFullPath(Path.Combine(root, path));
			if (!full.StartsWith(root + Path.DirectorySeparatorChar) || !File.Exists(full)) return null;
			return full;
		}

		void Routes()
		{
			routes.Clear();
			Account_Routes();
			World_Routes();
		}

		void Route(string path, Func<Form, string> handler) { routes[path] = handler; }

		// Reply forms the game parses.
		const string Success = "Success", Fail = "Fail", NoData = "NoData";
		const char Record = '¤', Field = '¦';
		static string Reply(string status, IEnumerable<string> records)
		{
			StringBuilder text = new StringBuilder(status);
			foreach (string record in records) text.Append(Record).Append(record);
			return text.ToString();
		}
		static string Fields(params string[] fields) { return string.Join(Field.ToString(), fields); }
	}

	/// <summary>The posted fields of a WWWForm: url-encoded, or multipart when it carries binary data.</summary>
	public class Form
	{
		readonly Dictionary<string, string> fields = new Dictionary<string, string>();
		readonly Dictionary<string, byte[]> files = new Dictionary<string, byte[]>();

		public string this[string name] { get { string value; return fields.TryGetValue(name, out value) ? value : string.Empty; } }
		public byte[] File(string name) { byte[] value; return files.TryGetValue(name, out value) ? value : null; }

		public static Form Read(HttpListenerRequest request)
		{
			Form form = new Form();
			MemoryStream buffer = new MemoryStream();
			request.InputStream.CopyTo(buffer);
			byte[] body = buffer.ToArray();
			string type = request.ContentType ?? string.Empty;
			Match boundary = Regex.Match(type, "boundary=\"?([^\";]+)\"?");
			if (type.StartsWith("multipart/form-data") && boundary.Success) form.Multipart(body, boundary.Groups[1].Value);
			else form.Url_Encoded(Encoding.UTF8.GetString(body));
			return form;
		}

		void Url_Encoded(string text)
		{
			foreach (string pair in text.Split('&', StringSplitOptions.RemoveEmptyEntries))
			{
				int equal = pair.IndexOf('=');
				string name = equal < 0 ? pair : pair.Substring(0, equal);
				string value = equal < 0 ? string.Empty : pair.Substring(equal + 1);
				fields[Decode(name)] = Decode(value);
			}
		}

		static string Decode(string text) { return Uri.UnescapeDataString(text.Replace('+', ' ')); }

		void Multipart(byte[] body, string boundary)
		{
			byte[] mark = Encoding.ASCII.GetBytes("--" + boundary);
			byte[] blank = Encoding.ASCII.GetBytes("\r\n\r\n");
			int at = Index_Of(body, mark, 0);
			while (at >= 0)
			{
				int start = at + mark.Length;
				if (start + 1 < body.Length && body[start] == '-' && body[start + 1] == '-') break;
				start += 2;
				int next = Index_Of(body, mark, start);
				int head_End = Index_Of(body, blank, start);
				if (next < 0 || head_End < 0 || head_End > next) break;
				string head = Encoding.UTF8.GetString(body, start, head_End - start);
				int content = head_End + blank.Length;
				byte[] value = new byte[Math.Max(0, next - 2 - content)];
				Array.Copy(body, content, value, 0, value.Length);
				Match name = Regex.Match(head, "(?:^|[;\\s])name=\"?([^\";\\r\\n]*)\"?", RegexOptions.IgnoreCase);
				if (name.Success)
				{
					files[name.Groups[1].Value] = value;
					fields[name.Groups[1].Value] = Encoding.UTF8.GetString(value);
				}
				at = next;
			}
		}

		static int Index_Of(byte[] data, byte[] part, int from)
		{
			for (int i = from; i <= data.Length - part.Length; i++)
			{
				int j = 0;
				while (j < part.Length && data[i + j] == part[j]) j++;
				if (j == part.Length) return i;
			}
			return -1;
		}
	}
}
