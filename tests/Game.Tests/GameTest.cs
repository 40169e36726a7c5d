// The tests' common ground: a fresh data folder and engine per test, offline unless a test starts
// the game server, and the host's own boot path and commands.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public abstract class GameTest : IDisposable {
	protected readonly string Data;
	GameServerHost server;

	protected GameTest () {
		Data = Path.Combine (Path.GetTempPath (), "game-test-" + Guid.NewGuid ().ToString ("N"));
		Directory.CreateDirectory (Data);
		Environment.SetEnvironmentVariable ("GAME_DATA", Data);
		Environment.SetEnvironmentVariable ("GAME_SERVER", null);
		Engine.Reset ();
	}

	public void Dispose () {
		if (server != null) server.Dispose ();
		Environment.SetEnvironmentVariable ("GAME_SERVER", null);
		Environment.SetEnvironmentVariable ("GAME_DEVICE_ID", null);
		Engine.Reset ();
		try { Directory.Delete (Data, true); } catch (IOException) { }
	}

	// The game server stand-in on a free port, with GAME_SERVER pointing at it (read at Reset).
	protected GameServerHost StartServer (string files = null) {
		server = GameServerHost.Start (0, files ?? Path.Combine (Data, "server-files"));
		Environment.SetEnvironmentVariable ("GAME_SERVER", server.BaseUrl);
		return server;
	}

	protected static void Boot (string scene = null) { Host.Game.Boot (scene); }
	protected static void Run (float seconds) { Engine.Run (seconds); }
	protected static void Frames (int n) { for (int i = 0; i < n; i++) Engine.Step (); }
	protected static void Do (string command) { Host.Commands.Run (command); }

	protected static GameObject Obj (string name) {
		return Engine.SceneObjects ().FirstOrDefault (go => go.name == name);
	}
	protected static T Comp<T> () where T : Component {
		return Engine.SceneObjects ().Select (go => go.GetComponent<T> ()).FirstOrDefault (c => c != null);
	}
	protected static int LogCount (string part) { return Engine.Log.Count (l => l.Contains (part)); }
	protected static void NoExceptions () {
		Assert.DoesNotContain (Engine.Log, l => l.StartsWith ("Exception"));
	}
}
