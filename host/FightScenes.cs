// The fight scenes: MMA_GameScene and Tutorial.
using UnityEngine;
using UnityEngine.UI;

namespace Host {
	static class FightScenes {
		public static void Register () {
		}
	}
}
