using System;
using System.Collections;
using System.Windows.Forms;

namespace VGM_Player
{
	static class Program
	{
		/// <summary>
		/// The sound system that the player plays through. Main creates it before the window opens
		/// and releases it after the window closes.
		/// </summary>
		public static FMOD.System FMOD_System;
		/// <summary>
		/// The tag language, set by the File menu's language box: the favoured language, and whether
		/// the other follows it in brackets.
		/// </summary>
		public static bool FavourEnglish = true;
		public static bool DisplayAllDetails;

		[STAThread]
		static void Main()
		{
			FMOD.Factory.System_Create(out FMOD_System);
			FMOD_System.init();
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			MainInterface Window = new MainInterface();
			// Mono leaves the menus' items to their finalizers, where the language box fails to lay
			// out its menu as the process ends. Disposed while the window is still whole, they don't.
			Window.FormClosed += delegate { DisposeItems(Window.MainMenuStrip.Items); };
			Application.Run(Window);
			FMOD_System.release();
		}

		private static void DisposeItems(ToolStripItemCollection Items)
		{
			foreach( ToolStripItem Item in new ArrayList(Items) )
			{
				ToolStripMenuItem Menu = Item as ToolStripMenuItem;
				if( Menu != null )
					DisposeItems(Menu.DropDownItems);
				Item.Dispose();
			}
		}
	}
}
