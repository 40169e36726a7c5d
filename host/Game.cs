// The boot path shared by the program and the tests: a fresh engine, the scenes and prefabs
// registered, and the first scene loaded.
using System;
using UnityEngine;

namespace Host {
	public static class Game {
		// The first scene: the OBB check that opens MovieScene.
		public const string FirstScene = "ObbCheck";
		static bool registered;

		public static void Boot (string scene = null) {
			Engine.Reset ();
			Register ();
			Engine.LoadScene (scene ?? FirstScene);
		}

		// Scene builders and Resources prefabs; they survive Engine.Reset, so once a process.
		public static void Register () {
			if (registered) return;
			registered = true;
			BootScenes.Register ();
			MenuScenes.Register ();
			FightScenes.Register ();
			Prefabs.Register ();
		}

		// Registers a scene whose builder is followed by the fill helper, inside the engine's load.
		public static void Scene (string name, Action build) {
			Engine.RegisterScene (name, () => {
				var before = new System.Collections.Generic.HashSet<GameObject> (Engine.SceneObjects ());
				build ();
				SceneFill.Fill (Engine.SceneObjects ().FindAll (go => !before.Contains (go)));
			});
		}
	}
}
