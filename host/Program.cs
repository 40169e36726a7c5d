// The start: boots the game's first scene (or the one named on the command line), then reads
// commands from standard input, one a line, running 1 s of frames after each (see Commands).
using System;

namespace Host {
	static class Program {
		static void Main (string[] args) {
			Game.Boot (args.Length > 0 ? args[0] : null);
			UnityEngine.Engine.Run (2f);
			string line;
			while ((line = Console.ReadLine ()) != null) {
				try {
					if (!Commands.Run (line)) break;
				} catch (Exception e) when (e is ArgumentException || e is FormatException || e is InvalidCastException) {
					Console.WriteLine ("[host] " + e.Message);
				}
			}
		}
	}
}
