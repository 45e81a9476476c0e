// Stand-in for the game's web server (not the real server): answers addscore.php, display.php, logPayments.php
// and the event log on 127.0.0.1 only, keeping what it is sent in memory while it runs.
// Run: dotnet run --project stubs/Server -- [port, default 8090] [secret, default the scripts' placeholder]
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web;

public class GameServer
{
	// HighscoreBehaviour shows five rows; a "middle" list has the entry at index 3 (SetHighscoreMatch's default).
	private const int Rows = 5;

	private const int Above = 3;

	private readonly string _secret;

	private readonly List<ScoreEntry> _scores = new List<ScoreEntry>();

	private TcpListener _listener;

	// Query of each accepted logPayments.php request.
	public readonly List<NameValueCollection> Payments = new List<NameValueCollection>();

	// "path?query" of each request to any other .php address (RemoteEventLogger's events).
	public readonly List<string> Events = new List<string>();

	public GameServer(string secret = "YOUR_SECRET_KEY")
	{
		_secret = secret;
	}

	// Listens on 127.0.0.1:port (0: a free port) and returns the port.
	public int Start(int port)
	{
		TcpListener listener = new TcpListener(IPAddress.Loopback, port);
		listener.Start();
		_listener = listener;
		Task.Run(() => Accept(listener));
		return ((IPEndPoint)listener.LocalEndpoint).Port;
	}

	public void Stop()
	{
		_listener.Stop();
	}

	private async Task Accept(TcpListener listener)
	{
		while (true)
		{
			TcpClient client;
			try
			{
				client = await listener.AcceptTcpClientAsync();
			}
			catch (Exception)
			{
				return; // stopped
			}
			_ = Serve(client);
		}
	}

	private async Task Serve(TcpClient client)
	{
		using (client)
		{
			NetworkStream stream = client.GetStream();
			StreamReader reader = new StreamReader(stream, Encoding.ASCII);
			string[] request = (await reader.ReadLineAsync()).Split(' ');
			while (!string.IsNullOrEmpty(await reader.ReadLineAsync()))
			{
			}
			string target = request[1];
			int q = target.IndexOf('?');
			string path = q < 0 ? target : target.Substring(0, q);
			NameValueCollection query = HttpUtility.ParseQueryString(q < 0 ? string.Empty : target.Substring(q + 1));
			string body;
			int status;
			lock (_scores)
			{
				status = Answer(path, query, out body);
			}
			Console.WriteLine("[Server] " + request[0] + " " + target + " -> " + status + " " + (body.Length > 40 ? body.Length + " bytes" : body));
			byte[] bytes = Encoding.UTF8.GetBytes(body);
			string reason = status == 200 ? "OK" : status == 403 ? "Forbidden" : status == 404 ? "Not Found" : "Bad Request";
			string head = "HTTP/1.1 " + status + " " + reason + "\r\nContent-Type: text/plain; charset=utf-8\r\nContent-Length: "
				+ bytes.Length + "\r\nConnection: close\r\n\r\n";
			await stream.WriteAsync(Encoding.ASCII.GetBytes(head));
			await stream.WriteAsync(bytes);
		}
	}

	private int Answer(string path, NameValueCollection query, out string body)
	{
		string file = path.Substring(path.LastIndexOf('/') + 1);
		int score;
		if (file == "addscore.php")
		{
			string name = query["name"] ?? string.Empty;
			if (!int.TryParse(query["score"], out score))
			{
				body = "bad score";
				return 400;
			}
			if (query["hash"] != Md5(name + query["score"] + _secret))
			{
				body = "wrong hash";
				return 403;
			}
			_scores.Add(new ScoreEntry(name, score, DateTime.Now));
			body = "score added";
			return 200;
		}
		if (file == "display.php")
		{
			int.TryParse(query["score"], out score);
			body = Display(query["name"] ?? string.Empty, score);
			return 200;
		}
		if (file == "logPayments.php")
		{
			if (query["secretKey"] != Md5(query["orderId"] + query["productId"] + query["purchaseTime"] + _secret))
			{
				body = "wrong hash";
				return 403;
			}
			Payments.Add(query);
			body = "saved";
			return 200;
		}
		if (file.EndsWith(".php"))
		{
			Events.Add(path + "?" + query);
			body = "logged";
			return 200;
		}
		body = "not found";
		return 404;
	}

	// Sections today, week, ever, their middles around (name, score), then the three ranks, split by ___SETTING___.
	private string Display(string name, int score)
	{
		DateTime today = DateTime.Today;
		DateTime monday = today.AddDays(-(((int)today.DayOfWeek + 6) % 7));
		List<ScoreEntry>[] periods = { Best(today), Best(monday), Best(DateTime.MinValue) };
		List<string> sections = periods.Select(list => Lines(list.Take(Rows))).ToList();
		List<string> ranks = new List<string>();
		foreach (List<ScoreEntry> list in periods)
		{
			int at = list.FindIndex(e => e.Name == name && e.Score == score);
			int start = Math.Max(0, (at < 0 ? list.Count(e => e.Score > score) : at) - Above);
			sections.Add(Lines(list.Skip(start).Take(Rows)));
			// an absent entry is placed by the game after the Above rows, so its rank follows the list sent
			ranks.Add((at < 0 ? start + Above + 1 : at + 1).ToString());
		}
		sections.Add("\r\n" + string.Join("\r\n", ranks) + "\r\n");
		return string.Join("___SETTING___", sections);
	}

	// Best first; equal scores in the order they came.
	private List<ScoreEntry> Best(DateTime since)
	{
		return _scores.Where(e => e.Time >= since).OrderByDescending(e => e.Score).ToList();
	}

	// Each section starts with a line break so an empty one is not dropped by GetScores' RemoveEmptyEntries.
	private static string Lines(IEnumerable<ScoreEntry> entries)
	{
		return "\r\n" + string.Concat(entries.Select(e => e.Name + ";score:" + e.Score + "\r\n"));
	}

	private static string Md5(string text)
	{
		return Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(text))).ToLowerInvariant();
	}

	private static void Main(string[] args)
	{
		GameServer server = args.Length > 1 ? new GameServer(args[1]) : new GameServer();
		int port = server.Start(args.Length > 0 ? int.Parse(args[0]) : 8090);
		Console.WriteLine("[Server] listening on http://127.0.0.1:" + port + "/ (Ctrl+C stops)");
		Thread.Sleep(Timeout.Infinite);
	}

	private record ScoreEntry(string Name, int Score, DateTime Time);
}
