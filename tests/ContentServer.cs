using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;

/// <summary>
/// Points http_proxy at the content server stand-in (or, down, at a closed port) for one test.
/// </summary>
sealed class ContentServer : IDisposable
{
	readonly CdnServer _server = new CdnServer(CdnServer.DefaultRoot);

	public ContentServer(bool up = true)
	{
		int port = _server.Start();
		if (!up)
			_server.Stop();
		Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + port);
	}

	/// <summary>
	/// Runs frames until the condition holds (the fetches run on other threads), for ten seconds at most.
	/// </summary>
	public static void RunUntil(Func<bool> done)
	{
		for (DateTime end = DateTime.Now.AddSeconds(10); !done() && DateTime.Now < end; Thread.Sleep(1))
			PlayerLoop.RunFrame();
	}

	public void Dispose()
	{
		_server.Stop();
		Environment.SetEnvironmentVariable("http_proxy", null);
	}
}
