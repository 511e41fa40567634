// Stand-in for the game's content server (http://cdn.game.example/...): a static file server on 127.0.0.1
// that serves the files under its root by URL path. The game reaches it through http_proxy, so it takes
// the absolute form of the request line (GET http://host/path HTTP/1.1) as well as the origin form (GET /path).
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

public class CdnServer : IDisposable
{
	public static string DefaultRoot => AppContext.BaseDirectory;

	readonly string root;
	TcpListener listener;

	public CdnServer(string root)
	{
		this.root = Path.GetFullPath(root).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
	}

	public int Start(int port = 0)
	{
		listener = new TcpListener(IPAddress.Loopback, port);
		listener.Start();
		_ = AcceptLoop(listener);
		return ((IPEndPoint)listener.LocalEndpoint).Port;
	}

	public void Stop() { listener?.Stop(); listener = null; }

	public void Dispose() => Stop();

	async Task AcceptLoop(TcpListener l)
	{
		try { while (true) { TcpClient client = await l.AcceptTcpClientAsync(); _ = Task.Run(() => Serve(client)); } }
		catch (Exception) { } // stopped
	}

	void Serve(TcpClient client)
	{
		using (client)
		using (NetworkStream stream = client.GetStream())
		{
			try
			{
				var reader = new StreamReader(stream, Encoding.ASCII, false, 4096, true);
				string[] request = (reader.ReadLine() ?? "").Split(' ');
				while (!string.IsNullOrEmpty(reader.ReadLine())) { } // the headers
				byte[] body = request.Length >= 2 ? Find(request[1]) : null;
				string head = body == null
					? "HTTP/1.1 404 Not Found\r\nContent-Length: 0\r\n"
					: $"HTTP/1.1 200 OK\r\nContent-Type: application/octet-stream\r\nContent-Length: {body.Length}\r\n";
				byte[] headBytes = Encoding.ASCII.GetBytes(head + "Connection: close\r\n\r\n");
				stream.Write(headBytes, 0, headBytes.Length);
				if (body != null && request[0] != "HEAD") stream.Write(body, 0, body.Length);
			}
			catch (IOException) { } // the client went away
		}
	}

	// The bytes of the file that the request target names, or null when it is missing or outside the root.
	byte[] Find(string target)
	{
		int scheme = target.IndexOf("://", StringComparison.Ordinal);
		if (scheme >= 0)
		{
			int slash = target.IndexOf('/', scheme + 3);
			target = slash < 0 ? "/" : target.Substring(slash);
		}
		int cut = target.IndexOfAny(new[] { '?', '#' });
		if (cut >= 0) target = target.Substring(0, cut);
		string rel = Uri.UnescapeDataString(target).TrimStart('/');
		if (Array.Exists(rel.Split('/', '\\'), part => part == "..")) return null;
		string full = Path.GetFullPath(Path.Combine(root, rel));
		return full.StartsWith(root, StringComparison.Ordinal) && File.Exists(full) ? File.ReadAllBytes(full) : null;
	}
}
