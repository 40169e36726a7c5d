// Stand-in of the game's web server (not rebuilt): answers Boxing2_PHP/*.php from in-memory records and serves download files, on 127.0.0.1 only.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Web;

public class GameServerHost : IDisposable {
	public int Port { get; private set; }
	public string BaseUrl { get { return "http://127.0.0.1:" + Port; } }
	public string FilesFolder { get; private set; }

	HttpListener listener;
	readonly object gate = new object();
	// DeviceID -> { GameProgress, Fighters, Others } (UploadDB)
	readonly Dictionary<string, string[]> devices = new Dictionary<string, string[]>();
	// GooglePlayID in order of first upload; UniqueID n is the n-th (1-based) (UploadDBMultiplayer)
	readonly List<string> playerIds = new List<string>();
	readonly Dictionary<string, string> fighters = new Dictionary<string, string>();

	// port 0: a free port is chosen.
	public static GameServerHost Start (int port, string filesFolder) {
		GameServerHost host = new GameServerHost();
		host.FilesFolder = Path.GetFullPath(filesFolder);
		if (port == 0) {
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
		}
		host.Port = port;
		host.listener = new HttpListener();
		host.listener.Prefixes.Add(host.BaseUrl + "/");
		host.listener.Start();
		Task.Run(host.Loop);
		return host;
	}

	async Task Loop () {
		while (listener.IsListening) {
			HttpListenerContext ctx;
			try { ctx = await listener.GetContextAsync(); } catch (Exception) { return; }
			_ = Task.Run(() => Handle(ctx));
		}
	}

	void Handle (HttpListenerContext ctx) {
		HttpListenerRequest req = ctx.Request;
		int status = 200;
		byte[] body;
		try {
			string path = Uri.UnescapeDataString(req.Url.AbsolutePath);
			string reply = null;
			if (path.StartsWith("/Boxing2_PHP/", StringComparison.Ordinal)) {
				reply = Answer(path.Substring("/Boxing2_PHP/".Length), Fields(req));
			}
			if (reply != null) {
				body = Encoding.UTF8.GetBytes(reply);
				ctx.Response.ContentType = "text/plain; charset=utf-8";
			} else {
				string file = Path.GetFullPath(Path.Combine(FilesFolder, path.TrimStart('/')));
				if (file.StartsWith(FilesFolder + Path.DirectorySeparatorChar, StringComparison.Ordinal) && File.Exists(file)) {
					body = File.ReadAllBytes(file);
					ctx.Response.ContentType = "application/octet-stream";
				} else {
					status = 404;
					body = Encoding.UTF8.GetBytes("404 Not Found");
				}
			}
		} catch (Exception e) {
			status = 500;
			body = Encoding.UTF8.GetBytes(e.Message);
		}
		Console.WriteLine("[GameServer] " + req.HttpMethod + " " + req.Url.PathAndQuery + " " + status);
		ctx.Response.StatusCode = status;
		ctx.Response.ContentLength64 = body.Length;
		ctx.Response.OutputStream.Write(body, 0, body.Length);
		ctx.Response.Close();
	}

	// The replies, in the formats that UploadDB and UploadDBMultiplayer write and parse. null: not an endpoint.
	string Answer (string name, NameValueCollection f) {
		string device = f["DeviceID"] ?? string.Empty;
		lock (gate) {
			string[] rec;
			devices.TryGetValue(device, out rec);
			switch (name) {
			case "SupportMMA.php":
				return rec != null ? "supported" : "unknown device";
			case "InsertMMA.php":
				if (rec != null) return "exists";
				devices[device] = new string[] { f["GameProgress"] ?? string.Empty, string.Empty, string.Empty };
				return "inserted";
			case "UpdateMMA.php":
				devices[device] = new string[] { f["GameProgress"] ?? string.Empty, f["Fighters"] ?? string.Empty, f["Others"] ?? string.Empty };
				return "updated";
			// no record: an empty text, which the game's parsing loops read as nothing to restore
			case "DownloadMMA.php": return rec != null ? rec[0] : string.Empty;
			case "DownloadMMA_Fighter.php": return rec != null ? rec[1] : string.Empty;
			case "DownloadMMA_Others.php": return rec != null ? rec[2] : string.Empty;
			case "InsertMMA_Multiplayer.php":
			case "UpdateMMA_Multiplayer.php":
				string id = f["GooglePlayID"] ?? string.Empty;
				if (!fighters.ContainsKey(id)) playerIds.Add(id);
				fighters[id] = f["MultiplayerFighter"] ?? string.Empty;
				return "stored " + (playerIds.IndexOf(id) + 1);
			case "DownloadMMA_Fighter_MaxCount.php":
				return playerIds.Count.ToString();
			case "DownloadMMA_Fighter_Opponent.php":
				int n;
				return int.TryParse(f["UniqueID"], out n) && n >= 1 && n <= playerIds.Count ? fighters[playerIds[n - 1]] : string.Empty;
			}
		}
		return null;
	}

	// Query string and form fields (x-www-form-urlencoded or multipart/form-data) together.
	static NameValueCollection Fields (HttpListenerRequest req) {
		NameValueCollection f = HttpUtility.ParseQueryString(req.Url.Query);
		if (!req.HasEntityBody) return f;
		string text;
		using (StreamReader r = new StreamReader(req.InputStream, Encoding.UTF8)) text = r.ReadToEnd();
		string type = req.ContentType ?? string.Empty;
		int b = type.IndexOf("boundary=", StringComparison.OrdinalIgnoreCase);
		if (!type.StartsWith("multipart/form-data", StringComparison.OrdinalIgnoreCase) || b < 0) {
			f.Add(HttpUtility.ParseQueryString(text));
			return f;
		}
		string boundary = "--" + type.Substring(b + 9).Trim('"');
		foreach (string part in text.Split(boundary)) {
			int head = part.IndexOf("\r\n\r\n", StringComparison.Ordinal);
			int n = part.IndexOf("name=\"", StringComparison.Ordinal);
			if (head < 0 || n < 0 || n > head) continue;
			string key = part.Substring(n + 6, part.IndexOf('"', n + 6) - n - 6);
			string value = part.Substring(head + 4);
			f.Add(key, value.EndsWith("\r\n") ? value.Substring(0, value.Length - 2) : value);
		}
		return f;
	}

	public void Dispose () {
		if (listener != null && listener.IsListening) listener.Close();
	}
}
