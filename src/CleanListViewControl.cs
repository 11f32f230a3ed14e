using System.Windows.Forms;

namespace VGM_Player
{
	/// <summary>
	/// The playlist's list view, drawn double-buffered so its rows don't flicker while playback
	/// updates the window.
	/// </summary>
	public class CleanListViewControl : ListView
	{
		public CleanListViewControl()
		{
			DoubleBuffered = true;
		}
	}
}
