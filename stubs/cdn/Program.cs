// Stand-in for the game's content server: serves the live/ files copied beside the program.
// Usage: dotnet run --project stubs/cdn -- [port]   (no port, or 0: a free one)
using System;
using System.Threading;

internal static class Program
{
	static void Main(string[] args)
	{
		var server = new CdnServer(CdnServer.DefaultRoot);
		int port = server.Start(args.Length > 0 ? int.Parse(args[0]) : 0);
		Console.WriteLine($"cdn: serving on 127.0.0.1:{port}");
		Thread.Sleep(Timeout.Infinite);
	}
}
