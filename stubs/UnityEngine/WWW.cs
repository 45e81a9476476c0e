// Stand-in for the Unity engine (not the real engine): WWW, a real HTTP GET started by the constructor.
// When env WWW_REDIRECT=host:port is set, every request goes to that host and port instead, keeping path and query.
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWW
	{
		static readonly HttpClient _client = new HttpClient();
		readonly Task _task;
		byte[] _bytes = new byte[0];
		string _error;
		static readonly System.Collections.Generic.List<WWW> _inFlight = new System.Collections.Generic.List<WWW>();
		readonly System.Diagnostics.Stopwatch _clock = System.Diagnostics.Stopwatch.StartNew();
		float _frames;

		public WWW(string url)
		{
			_task = Task.Run(async () =>
			{
				try
				{
					using (HttpResponseMessage r = await _client.GetAsync(Redirect(url)))
					{
						_bytes = await r.Content.ReadAsByteArrayAsync();
						if (!r.IsSuccessStatusCode) _error = (int)r.StatusCode + " " + r.ReasonPhrase;
					}
				}
				catch (Exception e)
				{
					_error = e.InnerException != null ? e.InnerException.Message : e.Message;
				}
			});
			_inFlight.Add(this);
		}

		// Each frame: the host's frames take no real time, so a request in flight gets as much real time as its frames lasted.
		internal static void Settle(float seconds)
		{
			foreach (WWW w in _inFlight.ToArray())
			{
				w._frames += seconds;
				if (w._task.Wait(TimeSpan.FromSeconds(Math.Max(0, w._frames - w._clock.Elapsed.TotalSeconds)))) _inFlight.Remove(w);
			}
		}

		public bool isDone { get { return _task.IsCompleted; } }
		public string error { get { return isDone ? _error : null; } }
		public byte[] bytes { get { return isDone ? _bytes : new byte[0]; } }
		public string text { get { return Encoding.UTF8.GetString(bytes); } }

		public static string EscapeURL(string s) { return Uri.EscapeDataString(s); }

		static Uri Redirect(string url)
		{
			string to = Environment.GetEnvironmentVariable("WWW_REDIRECT");
			if (string.IsNullOrEmpty(to)) return new Uri(url);
			Uri target = new Uri("http://" + to);
			UriBuilder b = new UriBuilder(url) { Scheme = "http", Host = target.Host, Port = target.Port };
			return b.Uri;
		}
	}
}
