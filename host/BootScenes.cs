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
				// The image sequences (My_Download), from the content pack's download server.
				My_Download seq = B.Child (canvas, "SequencePanel", typeof (My_Download)).GetComponent<My_Download> ();
				seq.ProgressDownloadBar = B.Img (seq.gameObject, "SequenceBar");
				seq.ProgressText = B.Txt (seq.gameObject, "SequenceText");
				seq.ProjectFolderString = "MuayThai2Sequences";
				seq.SubFolderOnServer.AddRange (new[] { "Big_Bolt", "Boost" });
				seq.SubfolderFileCount.AddRange (new[] { 20, 20 });
			});
		}
	}
}
