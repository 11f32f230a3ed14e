/*
 * The main window connects the menus, toolbar, sliders and playlist list view to one VgmPlayer,
 * which is created on the first open that loads at least one file. Opening builds a fresh list of
 * VgmFile objects, reading .m3u playlists line by line. On the first such open the player is
 * created and every menu tick and the volume are pushed into it. Later opens stop the existing
 * player and swap in the new list. The player's PlaybackStatusChanged event drives the seek bar,
 * the time label and the chip menus, with AmSeeking holding the bar still while the user drags it.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;

namespace VGM_Player
{
	public partial class MainInterface : Form
	{
		/// <summary>
		/// Replaced by a new list on each confirmed open, and the same list object is what the
		/// player receives.
		/// </summary>
		ArrayList Playlist = new ArrayList();
		/// <summary>
		/// Stays null until the first open that loads a file, and the shown code never replaces it
		/// after that, so most handlers do nothing before then.
		/// </summary>
		private VgmPlayer CurrentPlayer;
		/// <summary>
		/// True from a left-button press on TrackingBar until the mouse is released, so status
		/// updates do not move the thumb under the cursor.
		/// </summary>
		private bool AmSeeking;

		/// <summary>
		/// Matches the status handler's signature so that the handler can pass itself to Invoke.
		/// </summary>
		private delegate void SetTrackBarValues(object sender, VgmPlayer.PlaybackEventArgs e);

		public MainInterface()
		{
			InitializeComponent();
			// Setting the index raises LanguageFavour_SelectedIndexChanged, which sets the Program
			// flags to the first choice and rebuilds the still empty playlist view.
			LanguageFavour.SelectedIndex = 0;
		}

		private void MainInterface_Load(object sender, EventArgs e)
		{
			
		}

		private void CurrentPlayer_PlaybackStatusChanged(object sender, VgmPlayer.PlaybackEventArgs e)
		{
			try
			{
				if( TrackingBar.InvokeRequired )
				{
					// A thread other than the UI thread is calling us, so do marshalling to UI thread.
					if( (!this.IsDisposed) && (!this.Disposing) )
						this.Invoke(new SetTrackBarValues(CurrentPlayer_PlaybackStatusChanged), new object[]{sender, e} );
					// Invoke runs this same method on the UI thread and waits for it, so this
					// thread has nothing left to do; if the form is being disposed, the update is
					// dropped.
					return;
				}
				else
				{
					// UI thread, can do UI stuff
					if( !AmSeeking )  // Not currently seeking by dragging the thumb around?
					{
						if( (!this.IsDisposed) && (!this.Disposing) )
							TrackingBar.Maximum = (int)(e.Length/4410);
						int NewValue = (int)(e.Position/4410);	// Set the new position
						// TrackBar rejects a Value above Maximum, so a position past the reported
						// length leaves the thumb where it is.
						if(NewValue <= TrackingBar.Maximum)
						{
							if( (!this.IsDisposed) && (!this.Disposing) )
								TrackingBar.Value = NewValue;
						}
					}
					VgmFile CurrentFile = CurrentPlayer.GetVGMFile();
					// Doubling ampersands makes the label show them literally instead of treating
					// them as mnemonic markers.
					CurrentTrackName.Text = (CurrentFile.Game + " - " + CurrentFile.Track + " (" + CurrentFile.Author + ")").Replace("&", "&&");
					TimeStatus.Text = GetTime(e.Position) + "/" + GetTime(e.Length);
					sN76489PSGToolStripMenuItem.Enabled = CurrentPlayer.HasPsg;
					yM2413FMToolStripMenuItem.Enabled = CurrentPlayer.HasYM2413;
					// CpuUsage is scaled down by 100 because the "P" format multiplies by 100, so
					// a CpuUsage of 12.5 prints as 12.50% in the current culture's style.
					cPUUsageToolStripMenuItem.Text = "CPU Usage: " + (CurrentPlayer.CpuUsage/100.0f).ToString("P");
				}
			}
			catch
			{
				// Giggle at them, they ignore us.
			}
		}

		/// <summary>
		/// Converts a sample count at 44100 per second to m:ss with unbounded minutes; 5000000
		/// samples is 113 seconds, shown as "1:53".
		/// </summary>
		internal static string GetTime(uint Time)
		{
			uint Seconds = Time/44100;
			uint Minutes = Seconds/60;
			Seconds = Seconds - Minutes*60;
			return Minutes.ToString() + ":" + Seconds.ToString("D2");
		}

		private void TrackingBar_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if( (e.Button & MouseButtons.Left) == 0 ) return; //Not interested in just hovering
			AmSeeking=true;
			// Runs the move logic at once so the thumb jumps to the click point before any drag.
			TrackingBar_MouseMove(sender, e);
		}

		private void TrackingBar_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			AmSeeking=false;
			if(CurrentPlayer != null)
			{
				// Seeking happens only on release, converting the bar's tenths back to samples, so
				// any position finer than 4410 samples is lost.
				CurrentPlayer.Seek((uint)(TrackingBar.Value*4410));
			}
		}

		private void TrackingBar_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if( (e.Button&MouseButtons.Left) == 0 ) return; //Not interested in just hovering
			if(AmSeeking)
			{
				int x, xRange;
				// The bar's usable track is inset 12 pixels on the left and 26 pixels in total, so
				// with a width of 421, e.X of 215 and a Maximum of 100 this gives 203*100/395 = 51
				// after integer division; the clamps below cover clicks on the end caps.
				x = e.X - 12; // 12 to fix match the cursor with the track bar.
				xRange = TrackingBar.Width - 26;
				int NewValue = ((x*TrackingBar.Maximum)/(xRange));
				if(NewValue<0) NewValue=0;
				if(NewValue>TrackingBar.Maximum) NewValue=TrackingBar.Maximum;
				TrackingBar.Value = NewValue;
			}
		}

		private void VolumeSlider_Scroll(object sender, System.EventArgs e)
		{
			if(CurrentPlayer != null)
			{
				// The designer gives this slider a range of 0 to 255, starting at 255.
				CurrentPlayer.Volume = VolumeSlider.Value;
			}
		}

		private void openToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DialogResult ret = MainOpenFileDialog.ShowDialog(this);
			if(ret == DialogResult.OK)
			{
				// Each open replaces the playlist rather than appending to it.
				Playlist = new ArrayList();
				foreach(string Filename in MainOpenFileDialog.FileNames)
				{
					AddFile(Filename);
				}
				if(Playlist.Count != 0)
				{
					if(CurrentPlayer == null)
					{
						CurrentPlayer = new VgmPlayer( Playlist, Program.FMOD_System );
						CurrentPlayer.PlaybackStatusChanged += new VgmPlayer.PlaybackStatusChangedHandler(CurrentPlayer_PlaybackStatusChanged);
						CurrentPlayer.Reverb = reverbToolStripMenuItem.Checked;
						CurrentPlayer.AverageSoundOverFrame = averageFrameToolStripMenuItem.Checked;
						CurrentPlayer.GameGearStereo = gameGearStereoToolStripMenuItem.Checked;
						// Calling the handlers directly pushes the current menu check states and the
						// volume into the new player. At this point CurrentPlayer is non-null, so each
						// assignment happens.
						yM2413FMToolStripMenuItem_Click(null, null);
						sN76489PSGToolStripMenuItem_Click(null, null);
						loopToolStripMenuItem_Click(null, null);
						channel0ToolStripMenuItem_Click(null, null);
						channel1ToolStripMenuItem_Click(null, null);
						channel2ToolStripMenuItem_Click(null, null);
						channel3ToolStripMenuItem_Click(null, null);
						VolumeSlider_Scroll(null, null);
					}
					else
					{
						// The player is stopped before its list is swapped, then playback restarts
						// on the new list.
						CurrentPlayer.Stop();
						CurrentPlayer.PlayList = Playlist;
						CurrentPlayer.Play();
					}
				}
				UpdatePlaylistView();
			}
		}

		private void AddFile( string Filename )
		{
			// ToLower makes the extension test case-insensitive, so ".M3U" also counts as a
			// playlist.
			if( Path.GetExtension(Filename).ToLower() == ".m3u" )
			{
				try
				{
					using (TextReader TxtIn = new StreamReader(Filename))
					{
						string TrackName = TxtIn.ReadLine();
						while(TrackName != null)
						{
							// Blank lines are skipped, so they never become failed track loads.
							if(TrackName.Trim()!="")
							{
								try
								{
									// Relative entries are resolved against the playlist's own
									// folder; an entry with an absolute path is returned unchanged
									// by Path.Combine.
									string TrackPath = Path.Combine(Path.GetDirectoryName(Filename), TrackName);
									Playlist.Add(new VgmFile(TrackPath));
								}
								catch
								{
									// The file is broken, but don't stop because of it.
								}
							}
							TrackName = TxtIn.ReadLine();
						}
					}
				}
				catch( Exception e)
				{
					// This is reached only when the playlist file itself cannot be read; any
					// tracks added before the failure stay in the list.
					MessageBox.Show( this, "Could not open playlist:\n" + e.Message, "Open", MessageBoxButtons.OK, MessageBoxIcon.Error );
				}
			}
			else
			{
				try
				{
					Playlist.Add(new VgmFile(Filename));
				}
				catch( Exception e)
				{
					MessageBox.Show( this, "Error loading VGM file:\n" + e.Message, "Open", MessageBoxButtons.OK, MessageBoxIcon.Error );
				}
			}
		}

		/// <summary>
		/// Rebuilds every row from Playlist, in list order, with sub-items in the same order as the
		/// designer's columns.
		/// </summary>
		private void UpdatePlaylistView()
		{
			PlaylistEditor.Items.Clear();
			foreach(VgmFile vgm in Playlist)
			{
				ListViewItem NewItem = new ListViewItem(vgm.Track);
				NewItem.SubItems.Add(vgm.Author);
				NewItem.SubItems.Add(vgm.Game);
				NewItem.SubItems.Add(vgm.System);
				NewItem.SubItems.Add(vgm.Length);
				NewItem.SubItems.Add(vgm.DateReleased);
				NewItem.SubItems.Add(vgm.Ripper);
				NewItem.SubItems.Add(vgm.VgmVersionNumber.ToString("F2"));
				// Newlines are flattened to spaces so multi-line notes fit in a single row.
				NewItem.SubItems.Add(vgm.Notes.Replace('\n', ' '));
				PlaylistEditor.Items.Add(NewItem);
			}
		}

		private void reverbToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if(CurrentPlayer != null)
			{
				CurrentPlayer.Reverb = reverbToolStripMenuItem.Checked;
			}
		}

		private void stopToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if(CurrentPlayer != null)
			{
				CurrentPlayer.Stop();
			}
		}

		private void playPauseToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if(CurrentPlayer != null)
			{
				CurrentPlayer.Pause();
			}
		}

		private void previousToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if(CurrentPlayer != null)
			{
				CurrentPlayer.Previous();
			}
		}

		private void nextToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if(CurrentPlayer != null)
			{
				CurrentPlayer.Next();
			}
		}

		private void PlaylistEditor_DoubleClick(object sender, EventArgs e)
		{
			if( CurrentPlayer!=null && PlaylistEditor.SelectedItems.Count==1 )
			{
				// The selected row's index is used as the player's index because
				// UpdatePlaylistView adds rows in Playlist order.
				CurrentPlayer.PlayListIndex = PlaylistEditor.SelectedIndices[0];
				CurrentPlayer.Play();
			}
		}

		private void LanguageFavour_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Index 0 means English only, 1 Japanese only, 2 English with all details and 3
			// Japanese with all details; any other index leaves both flags unchanged.
			switch(LanguageFavour.SelectedIndex)
			{
				case 0:
					Program.FavourEnglish = true;
					Program.DisplayAllDetails = false;
					break;
				case 1:
					Program.FavourEnglish = false;
					Program.DisplayAllDetails = false;
					break;
				case 2:
					Program.FavourEnglish = true;
					Program.DisplayAllDetails = true;
					break;
				case 3:
					Program.FavourEnglish = false;
					Program.DisplayAllDetails = true;
					break;
			}
			// Rebuilds the rows so every VgmFile property is read again under the new flags.
			UpdatePlaylistView();
		}

		private void averageFrameToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if(CurrentPlayer != null)
			{
				CurrentPlayer.AverageSoundOverFrame = averageFrameToolStripMenuItem.Checked;
			}
		}

		private void gameGearStereoToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if(CurrentPlayer != null)
			{
				CurrentPlayer.GameGearStereo = gameGearStereoToolStripMenuItem.Checked;
			}
		}

		private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			AboutDialog AboutDlg = new AboutDialog();
			AboutDlg.ShowDialog(this);
		}

		private void channel0ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if(CurrentPlayer != null)
			{
				CurrentPlayer.Channel0Enabled = channel0ToolStripMenuItem.Checked;
			}
		}

		private void channel1ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if(CurrentPlayer != null)
			{
				CurrentPlayer.Channel1Enabled = channel1ToolStripMenuItem.Checked;
			}
		}

		private void channel2ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if(CurrentPlayer != null)
			{
				CurrentPlayer.Channel2Enabled = channel2ToolStripMenuItem.Checked;
			}
		}

		private void channel3ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if(CurrentPlayer != null)
			{
				CurrentPlayer.Channel3Enabled = channel3ToolStripMenuItem.Checked;
			}
		}

		private void ToolstripOpenFile_Click(object sender, EventArgs e)
		{
			// Each toolbar button forwards to its menu item through PerformClick, so the menu
			// handler is the only place the action is written.
			openToolStripMenuItem.PerformClick();
		}

		private void ToolstripPlay_Click(object sender, EventArgs e)
		{
			playPauseToolStripMenuItem.PerformClick();
		}

		private void ToolstripStop_Click(object sender, EventArgs e)
		{
			stopToolStripMenuItem.PerformClick();
		}

		private void ToolstripPrevious_Click(object sender, EventArgs e)
		{
			previousToolStripMenuItem.PerformClick();
		}

		private void ToolstripNext_Click(object sender, EventArgs e)
		{
			nextToolStripMenuItem.PerformClick();
		}

		private void exitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void sN76489PSGToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The tick is toggled first so the value pushed into the player matches what the menu
			// shows.
			CheckOnMono(sender, sN76489PSGToolStripMenuItem);
			if(CurrentPlayer != null)
			{
				CurrentPlayer.PsgEnabled = sN76489PSGToolStripMenuItem.Checked;
			}
		}

		private void yM2413FMToolStripMenuItem_Click(object sender, EventArgs e)
		{
			CheckOnMono(sender, yM2413FMToolStripMenuItem);
			if(CurrentPlayer != null)
			{
				CurrentPlayer.YM2413Enabled = yM2413FMToolStripMenuItem.Checked;
			}
		}

		/// <summary>
		/// Mono doesn't tick an item that has a submenu when it is clicked, as Windows does, so it is
		/// ticked here. The calls that push the ticks into a new player have no sender and leave it.
		/// </summary>
		private static void CheckOnMono(object sender, ToolStripMenuItem Item)
		{
			if( sender != null && Type.GetType("Mono.Runtime") != null )
				Item.Checked = !Item.Checked;
		}

		private void loopToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if(CurrentPlayer != null)
			{
				CurrentPlayer.Loop = loopToolStripMenuItem.Checked;
			}
		}

		private void readMeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Process helpfile = new Process();
			// Looks for readme.htm in the program's startup folder; if starting it fails, the
			// error is shown as a warning instead of being thrown.
			helpfile.StartInfo.FileName = Path.Combine(Application.StartupPath, "readme.htm");
			try
			{
				helpfile.Start();
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, "Error showing help:\n" + ex.Message, "Help", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
	}
}
