// Stand-in of the game's web server (not rebuilt): console entry point; see GameServerHost.cs.
using System;
using System.Threading;

public static class Program {
	// dotnet run --project stubs/GameServer -- --port 8080 --files <folder>
	public static void Main (string[] args) {
		int port = 0;
		string files = ".";
		for (int i = 0; i + 1 < args.Length; i += 2) {
			if (args[i] == "--port") port = int.Parse(args[i + 1]);
			else if (args[i] == "--files") files = args[i + 1];
			else { Console.Error.WriteLine("usage: GameServer --port PORT --files FOLDER"); Environment.Exit(2); }
		}
		using (GameServerHost host = GameServerHost.Start(port, files)) {
			Console.WriteLine("GameServer listening on " + host.BaseUrl + " (files: " + host.FilesFolder + ")");
			Thread.Sleep(Timeout.Infinite);
		}
	}
}
