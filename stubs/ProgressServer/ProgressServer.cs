// Stand-in for the game's progress server, not that server: it listens on 127.0.0.1 only and
// answers the four addresses the scripts post to. InsertKB.php and UpdateKB.php keep the
// GameProgress posted for a DeviceID; DownloadKB.php answers the GameProgress kept for that
// DeviceID ("key/value/..."); BigUploadKB.php adds the posted usage counters to its totals and
// answers them. It keeps everything in memory while it runs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ProgressServerStandIn
{
	public sealed class ProgressServer : IDisposable
	{
		readonly HttpListener listener = new HttpListener();
		readonly Dictionary<string, string> progress = new Dictionary<string, string>();
		readonly Dictionary<string, int> totals = new Dictionary<string, int>();
		readonly object gate = new object();

		/// <summary>Starts listening on a free port of 127.0.0.1.</summary>
		public ProgressServer()
		{
			var probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			Address = "http://127.0.0.1:" + port;
			listener.Prefixes.Add(Address + "/");
			listener.Start();
			new Thread(Serve) { IsBackground = true }.Start();
		}

		/// <summary>The address to give the scripts, without a trailing slash.</summary>
		public string Address { get; }

		public string ProgressOf(string deviceId)
		{
			lock (gate) return progress.TryGetValue(deviceId, out string p) ? p : null;
		}

		public int Total(string counter)
		{
			lock (gate) return totals.TryGetValue(counter, out int t) ? t : 0;
		}

		void Serve()
		{
			while (listener.IsListening)
			{
				HttpListenerContext context;
				try { context = listener.GetContext(); }
				catch (Exception) { return; }
				string answer;
				int status = 200;
				lock (gate) answer = Answer(context.Request.Url.AbsolutePath, Form(context.Request), ref status);
				byte[] body = Encoding.UTF8.GetBytes(answer);
				context.Response.StatusCode = status;
				context.Response.ContentType = "text/plain; charset=utf-8";
				context.Response.OutputStream.Write(body, 0, body.Length);
				context.Response.Close();
			}
		}

		string Answer(string path, Dictionary<string, string> form, ref int status)
		{
			form.TryGetValue("DeviceID", out string device);
			switch (path)
			{
				case "/InsertKB.php":
				case "/UpdateKB.php":
					progress[device ?? ""] = form.TryGetValue("GameProgress", out string p) ? p : "";
					return "Saved";
				case "/DownloadKB.php":
					return progress.TryGetValue(device ?? "", out string kept) ? kept : "";
				case "/BigUploadKB.php":
					foreach (KeyValuePair<string, string> field in form)
					{
						totals[field.Key] = (totals.TryGetValue(field.Key, out int t) ? t : 0) + (int.TryParse(field.Value, out int n) ? n : 0);
					}
					return string.Concat(totals.Select(kv => kv.Key + "/" + kv.Value + "/"));
				default:
					status = 404;
					return "Not found";
			}
		}

		static Dictionary<string, string> Form(HttpListenerRequest request)
		{
			string body;
			using (var reader = new StreamReader(request.InputStream, Encoding.UTF8)) body = reader.ReadToEnd();
			var form = new Dictionary<string, string>();
			foreach (string pair in body.Split('&', StringSplitOptions.RemoveEmptyEntries))
			{
				string[] kv = pair.Split('=', 2);
				form[WebUtility.UrlDecode(kv[0])] = kv.Length > 1 ? WebUtility.UrlDecode(kv[1]) : "";
			}
			return form;
		}

		public void Dispose()
		{
			listener.Close();
		}
	}
}
