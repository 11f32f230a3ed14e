/*
 * Builds the main window and the about dialog without showing them, and checks the playlist
 * columns, M3U loading, the language choice and the version label. Private fields and the private
 * AddFile method are reached by reflection through their names, so renaming them makes these tests
 * fail with a null reference rather than a compile error.
 */
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace VGM_Player.Tests
{
	public class WindowTests
	{
		private static object Field(object Owner, string Name)
		{
			return Owner.GetType().GetField(Name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Owner);
		}

		private static void AddFile(MainInterface Window, string Filename)
		{
			typeof(MainInterface).GetMethod("AddFile", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Window, new object[] { Filename });
		}

		[Fact]
		public void MainWindowHasThePlaylistWithNineColumns()
		{
			using( MainInterface Window = new MainInterface() )
			{
				CleanListViewControl Playlist = Assert.IsType<CleanListViewControl>(Field(Window, "PlaylistEditor"));
				Assert.Equal(9, Playlist.Columns.Count);
				Assert.Equal("Notes", Playlist.Columns[8].Text);
			}
		}

		[Fact]
		public void M3uEntriesAreReadFromItsFolderAndTheBrokenOnesDropped()
		{
			Vgm.Write("first.vgm", Vgm.Tone(100), 100, Vgm.Tags("First", ""));
			Vgm.Write("second.vgz", Vgm.Tone(100), 100, Vgm.Tags("Second", ""), Gzip: true);
			File.WriteAllText(Path.Combine(Vgm.Folder, "bad.vgm"), "not a VGM file at all, just some text to read");
			string List = Path.Combine(Vgm.Folder, "list.m3u");
			// Entries are named relative to the list's folder; the blank line, the missing file
			// and the text file are dropped, and the two good files keep their order.
			File.WriteAllText(List, "first.vgm\n\nmissing.vgm\nbad.vgm\nsecond.vgz\n");
			using( MainInterface Window = new MainInterface() )
			{
				AddFile(Window, List);
				ArrayList Playlist = (ArrayList)Field(Window, "Playlist");
				Assert.Equal(2, Playlist.Count);
				Assert.Equal("First", ((VgmFile)Playlist[0]).Track);
				Assert.Equal("Second", ((VgmFile)Playlist[1]).Track);
			}
		}

		[Fact]
		public void LanguageBoxRebuildsTheRowsInTheChosenLanguage()
		{
			using( MainInterface Window = new MainInterface() )
			{
				AddFile(Window, Vgm.Write("both.vgm", Vgm.Tone(100), 100, Vgm.Tags("Song", "歌")));
				AddFile(Window, Vgm.Write("japanese.vgm", Vgm.Tone(100), 100, Vgm.Tags("", "歌")));
				ListView Playlist = (ListView)Field(Window, "PlaylistEditor");
				ToolStripComboBox Language = (ToolStripComboBox)Field(Window, "LanguageFavour");
				// Choices 0 to 3 show English, Japanese, English with Japanese in brackets, and
				// the reverse.
				string[][] Expected =
				{
					new[] { "Song", "歌", "System" },
					new[] { "歌", "歌", "System" },
					new[] { "Song (歌)", "歌", "System" },
					new[] { "歌 (Song)", "歌", "System" },
				};
				// Choice 0 is already selected, so the others come first to raise the change.
				for( int Choice = 3; Choice >= 0; Choice-- )
				{
					Language.SelectedIndex = Choice;
					Assert.Equal(Expected[Choice][0], Playlist.Items[0].SubItems[0].Text);
					// Where the favoured language is empty, the other is shown alone.
					Assert.Equal(Expected[Choice][1], Playlist.Items[1].SubItems[0].Text);
					// Tag 5, the Japanese system, is empty, so every choice shows the English
					// "System".
					Assert.Equal(Expected[Choice][2], Playlist.Items[0].SubItems[3].Text);
				}
				// The notes tag "Two\nlines" appears with its line break turned into a space.
				Assert.Equal("Two lines", Playlist.Items[0].SubItems[8].Text);
			}
		}

		[Fact]
		public void AboutDialogShowsTheAssemblyVersion()
		{
			using( AboutDialog About = new AboutDialog() )
			{
				string Version = typeof(AboutDialog).Assembly.GetName().Version.ToString();
				// Passes if any top-level control's text contains the assembly's version string.
				Assert.Contains(About.Controls.Cast<Control>(), Label => Label.Text.Contains(Version));
			}
		}
	}
}
