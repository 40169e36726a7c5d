// The boot path: the OBB check (first scene) and MovieScene (intro video and content pack).
using UnityEngine;
using UnityEngine.UI;

namespace Host {
	static class BootScenes {
		public static void Register () {
			Game.Scene (Game.FirstScene, () => {
				B.Obj ("ObbCheck", typeof (MyDownloadObbExample));
			});
			Game.Scene ("MovieScene", () => {
				GameObject canvas = B.Obj ("Canvas", typeof (Canvas));
				GameObject panel = B.Child (canvas, "DownloadPanel", typeof (Image));
				GameObject movie = B.Obj ("Movie", typeof (DL_Video));
				B.Disabled (B.Add<PlayMovie> (movie)).LoadingScreenImage = B.Img (canvas, "LoadingScreen");
				ZipTest zip = B.Disabled (B.Add<ZipTest> (movie));
				zip.DownloadPanelGO = panel;
				zip.ProgressDownloadBar = B.Img (panel, "ProgressBar");
				zip.ProgressText = B.Txt (panel, "ProgressText");
			});
		}
	}
}
