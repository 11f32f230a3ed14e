using System;

namespace VGM_Player
{
	partial class MainInterface
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VGM_Player.MainInterface));
			this.CurrentTrackStrip = new System.Windows.Forms.StatusStrip();
			this.CurrentTrackName = new System.Windows.Forms.ToolStripStatusLabel();
			this.TimeStatus = new System.Windows.Forms.ToolStripStatusLabel();
			this.SlidersPanel = new System.Windows.Forms.Panel();
			this.TrackingBar = new System.Windows.Forms.TrackBar();
			this.VolumeSlider = new System.Windows.Forms.TrackBar();
			this.PlayerMenu = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.LanguageFavour = new System.Windows.Forms.ToolStripComboBox();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.playToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.playPauseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.stopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.previousToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.nextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
			this.loopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.soundToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.sN76489PSGToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.channel0ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.channel1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.channel2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.channel3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.gameGearStereoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.averageFrameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.yM2413FMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.StereoOpll = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
			this.reverbToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
			this.cPUUsageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.readMeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.MainOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.ControlToolstrip = new System.Windows.Forms.ToolStrip();
			this.ToolstripOpenFile = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.ToolstripPlay = new System.Windows.Forms.ToolStripButton();
			this.ToolstripStop = new System.Windows.Forms.ToolStripButton();
			this.ToolstripPrevious = new System.Windows.Forms.ToolStripButton();
			this.ToolstripNext = new System.Windows.Forms.ToolStripButton();
			this.PlaylistEditor = new VGM_Player.CleanListViewControl();
			this.TrackTitle = new System.Windows.Forms.ColumnHeader();
			this.TrackAuthor = new System.Windows.Forms.ColumnHeader();
			this.TrackGame = new System.Windows.Forms.ColumnHeader();
			this.TrackSystem = new System.Windows.Forms.ColumnHeader();
			this.TrackLength = new System.Windows.Forms.ColumnHeader();
			this.TrackDate = new System.Windows.Forms.ColumnHeader();
			this.TrackRipper = new System.Windows.Forms.ColumnHeader();
			this.TrackVersion = new System.Windows.Forms.ColumnHeader();
			this.TrackNotes = new System.Windows.Forms.ColumnHeader();
			this.CurrentTrackStrip.SuspendLayout();
			this.SlidersPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.TrackingBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.VolumeSlider)).BeginInit();
			this.PlayerMenu.SuspendLayout();
			this.ControlToolstrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// CurrentTrackStrip
			// 
			this.CurrentTrackStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CurrentTrackName,
            this.TimeStatus});
			this.CurrentTrackStrip.Location = new System.Drawing.Point(0, 244);
			this.CurrentTrackStrip.Name = "CurrentTrackStrip";
			this.CurrentTrackStrip.Size = new System.Drawing.Size(502, 22);
			this.CurrentTrackStrip.TabIndex = 1;
			// 
			// CurrentTrackName
			// 
			this.CurrentTrackName.Name = "CurrentTrackName";
			this.CurrentTrackName.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.CurrentTrackName.Size = new System.Drawing.Size(468, 17);
			this.CurrentTrackName.Spring = true;
			this.CurrentTrackName.Text = "...";
			this.CurrentTrackName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// TimeStatus
			// 
			this.TimeStatus.Name = "TimeStatus";
			this.TimeStatus.Size = new System.Drawing.Size(19, 17);
			this.TimeStatus.Text = "...";
			this.TimeStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// SlidersPanel
			// 
			this.SlidersPanel.Controls.Add(this.TrackingBar);
			this.SlidersPanel.Controls.Add(this.VolumeSlider);
			this.SlidersPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.SlidersPanel.Location = new System.Drawing.Point(0, 200);
			this.SlidersPanel.Name = "SlidersPanel";
			this.SlidersPanel.Size = new System.Drawing.Size(502, 44);
			this.SlidersPanel.TabIndex = 2;
			// 
			// TrackingBar
			// 
			this.TrackingBar.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TrackingBar.Location = new System.Drawing.Point(0, 0);
			this.TrackingBar.Name = "TrackingBar";
			this.TrackingBar.Size = new System.Drawing.Size(421, 45);
			this.TrackingBar.TabIndex = 1;
			this.TrackingBar.TickFrequency = 10;
			this.TrackingBar.TickStyle = System.Windows.Forms.TickStyle.Both;
			this.TrackingBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TrackingBar_MouseDown);
			this.TrackingBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TrackingBar_MouseUp);
			this.TrackingBar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TrackingBar_MouseMove);
			// 
			// VolumeSlider
			// 
			this.VolumeSlider.Dock = System.Windows.Forms.DockStyle.Right;
			this.VolumeSlider.Location = new System.Drawing.Point(421, 0);
			this.VolumeSlider.Maximum = 255;
			this.VolumeSlider.Name = "VolumeSlider";
			this.VolumeSlider.Size = new System.Drawing.Size(81, 45);
			this.VolumeSlider.TabIndex = 3;
			this.VolumeSlider.TickFrequency = 32;
			this.VolumeSlider.TickStyle = System.Windows.Forms.TickStyle.Both;
			this.VolumeSlider.Value = 255;
			this.VolumeSlider.Scroll += new System.EventHandler(this.VolumeSlider_Scroll);
			// 
			// PlayerMenu
			// 
			this.PlayerMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.playToolStripMenuItem,
            this.soundToolStripMenuItem,
            this.helpToolStripMenuItem});
			this.PlayerMenu.Location = new System.Drawing.Point(0, 0);
			this.PlayerMenu.Name = "PlayerMenu";
			this.PlayerMenu.Size = new System.Drawing.Size(502, 24);
			this.PlayerMenu.TabIndex = 6;
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.toolStripSeparator2,
            this.LanguageFavour,
            this.toolStripMenuItem1,
            this.exitToolStripMenuItem});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
			this.fileToolStripMenuItem.Text = "&File";
			// 
			// openToolStripMenuItem
			// 
			this.openToolStripMenuItem.Image = global::VGM_Player.Properties.Resources.open_document_16_h;
			this.openToolStripMenuItem.Name = "openToolStripMenuItem";
			this.openToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
			this.openToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
			this.openToolStripMenuItem.Text = "&Open...";
			this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(178, 6);
			// 
			// LanguageFavour
			// 
			this.LanguageFavour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.LanguageFavour.Items.AddRange(new object[] {
            "English",
            "Japanese",
            "English (Japanese)",
            "Japanese (English)"});
			this.LanguageFavour.Name = "LanguageFavour";
			this.LanguageFavour.Size = new System.Drawing.Size(121, 21);
			this.LanguageFavour.ToolTipText = "Select the languages you wish to see the tag data in.";
			this.LanguageFavour.SelectedIndexChanged += new System.EventHandler(this.LanguageFavour_SelectedIndexChanged);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(178, 6);
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt)));
			this.exitToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
			this.exitToolStripMenuItem.Text = "E&xit";
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// playToolStripMenuItem
			// 
			this.playToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.playPauseToolStripMenuItem,
            this.stopToolStripMenuItem,
            this.toolStripMenuItem2,
            this.previousToolStripMenuItem,
            this.nextToolStripMenuItem,
            this.toolStripMenuItem3,
            this.loopToolStripMenuItem});
			this.playToolStripMenuItem.Name = "playToolStripMenuItem";
			this.playToolStripMenuItem.Size = new System.Drawing.Size(39, 20);
			this.playToolStripMenuItem.Text = "&Play";
			// 
			// playPauseToolStripMenuItem
			// 
			this.playPauseToolStripMenuItem.Image = global::VGM_Player.Properties.Resources.debug;
			this.playPauseToolStripMenuItem.Name = "playPauseToolStripMenuItem";
			this.playPauseToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
			this.playPauseToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
			this.playPauseToolStripMenuItem.Text = "&Play/Pause";
			this.playPauseToolStripMenuItem.Click += new System.EventHandler(this.playPauseToolStripMenuItem_Click);
			// 
			// stopToolStripMenuItem
			// 
			this.stopToolStripMenuItem.Image = global::VGM_Player.Properties.Resources.stop;
			this.stopToolStripMenuItem.Name = "stopToolStripMenuItem";
			this.stopToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
			this.stopToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
			this.stopToolStripMenuItem.Text = "&Stop";
			this.stopToolStripMenuItem.Click += new System.EventHandler(this.stopToolStripMenuItem_Click);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(162, 6);
			// 
			// previousToolStripMenuItem
			// 
			this.previousToolStripMenuItem.Image = global::VGM_Player.Properties.Resources.back;
			this.previousToolStripMenuItem.Name = "previousToolStripMenuItem";
			this.previousToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.B)));
			this.previousToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
			this.previousToolStripMenuItem.Text = "Pre&vious";
			this.previousToolStripMenuItem.Click += new System.EventHandler(this.previousToolStripMenuItem_Click);
			// 
			// nextToolStripMenuItem
			// 
			this.nextToolStripMenuItem.Image = global::VGM_Player.Properties.Resources.next;
			this.nextToolStripMenuItem.Name = "nextToolStripMenuItem";
			this.nextToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
			this.nextToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
			this.nextToolStripMenuItem.Text = "&Next";
			this.nextToolStripMenuItem.Click += new System.EventHandler(this.nextToolStripMenuItem_Click);
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			this.toolStripMenuItem3.Size = new System.Drawing.Size(162, 6);
			// 
			// loopToolStripMenuItem
			// 
			this.loopToolStripMenuItem.CheckOnClick = true;
			this.loopToolStripMenuItem.Name = "loopToolStripMenuItem";
			this.loopToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
			this.loopToolStripMenuItem.Text = "&Loop";
			this.loopToolStripMenuItem.Click += new System.EventHandler(this.loopToolStripMenuItem_Click);
			// 
			// soundToolStripMenuItem
			// 
			this.soundToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sN76489PSGToolStripMenuItem,
            this.yM2413FMToolStripMenuItem,
            this.toolStripMenuItem4,
            this.reverbToolStripMenuItem,
            this.toolStripMenuItem5,
            this.cPUUsageToolStripMenuItem});
			this.soundToolStripMenuItem.Name = "soundToolStripMenuItem";
			this.soundToolStripMenuItem.Size = new System.Drawing.Size(49, 20);
			this.soundToolStripMenuItem.Text = "&Sound";
			// 
			// sN76489PSGToolStripMenuItem
			// 
			this.sN76489PSGToolStripMenuItem.Checked = true;
			this.sN76489PSGToolStripMenuItem.CheckOnClick = true;
			this.sN76489PSGToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.sN76489PSGToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.channel0ToolStripMenuItem,
            this.channel1ToolStripMenuItem,
            this.channel2ToolStripMenuItem,
            this.channel3ToolStripMenuItem,
            this.toolStripSeparator1,
            this.gameGearStereoToolStripMenuItem,
            this.averageFrameToolStripMenuItem});
			this.sN76489PSGToolStripMenuItem.Name = "sN76489PSGToolStripMenuItem";
			this.sN76489PSGToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.sN76489PSGToolStripMenuItem.Text = "&SN76489 (PSG)";
			this.sN76489PSGToolStripMenuItem.Click += new System.EventHandler(this.sN76489PSGToolStripMenuItem_Click);
			// 
			// channel0ToolStripMenuItem
			// 
			this.channel0ToolStripMenuItem.Checked = true;
			this.channel0ToolStripMenuItem.CheckOnClick = true;
			this.channel0ToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.channel0ToolStripMenuItem.Name = "channel0ToolStripMenuItem";
			this.channel0ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D0)));
			this.channel0ToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
			this.channel0ToolStripMenuItem.Text = "&0: Tone";
			this.channel0ToolStripMenuItem.Click += new System.EventHandler(this.channel0ToolStripMenuItem_Click);
			// 
			// channel1ToolStripMenuItem
			// 
			this.channel1ToolStripMenuItem.Checked = true;
			this.channel1ToolStripMenuItem.CheckOnClick = true;
			this.channel1ToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.channel1ToolStripMenuItem.Name = "channel1ToolStripMenuItem";
			this.channel1ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.PageUp)));
			this.channel1ToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
			this.channel1ToolStripMenuItem.Text = "&1: Tone";
			this.channel1ToolStripMenuItem.Click += new System.EventHandler(this.channel1ToolStripMenuItem_Click);
			// 
			// channel2ToolStripMenuItem
			// 
			this.channel2ToolStripMenuItem.Checked = true;
			this.channel2ToolStripMenuItem.CheckOnClick = true;
			this.channel2ToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.channel2ToolStripMenuItem.Name = "channel2ToolStripMenuItem";
			this.channel2ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.PageDown)));
			this.channel2ToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
			this.channel2ToolStripMenuItem.Text = "&2: Tone";
			this.channel2ToolStripMenuItem.Click += new System.EventHandler(this.channel2ToolStripMenuItem_Click);
			// 
			// channel3ToolStripMenuItem
			// 
			this.channel3ToolStripMenuItem.Checked = true;
			this.channel3ToolStripMenuItem.CheckOnClick = true;
			this.channel3ToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.channel3ToolStripMenuItem.Name = "channel3ToolStripMenuItem";
			this.channel3ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.End)));
			this.channel3ToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
			this.channel3ToolStripMenuItem.Text = "&3: Noise";
			this.channel3ToolStripMenuItem.Click += new System.EventHandler(this.channel3ToolStripMenuItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(176, 6);
			// 
			// gameGearStereoToolStripMenuItem
			// 
			this.gameGearStereoToolStripMenuItem.Checked = true;
			this.gameGearStereoToolStripMenuItem.CheckOnClick = true;
			this.gameGearStereoToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.gameGearStereoToolStripMenuItem.Name = "gameGearStereoToolStripMenuItem";
			this.gameGearStereoToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
			this.gameGearStereoToolStripMenuItem.Text = "Game Gear &Stereo";
			this.gameGearStereoToolStripMenuItem.Click += new System.EventHandler(this.gameGearStereoToolStripMenuItem_Click);
			// 
			// averageFrameToolStripMenuItem
			// 
			this.averageFrameToolStripMenuItem.Checked = true;
			this.averageFrameToolStripMenuItem.CheckOnClick = true;
			this.averageFrameToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.averageFrameToolStripMenuItem.Name = "averageFrameToolStripMenuItem";
			this.averageFrameToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
			this.averageFrameToolStripMenuItem.Text = "Average Over Sample";
			this.averageFrameToolStripMenuItem.Click += new System.EventHandler(this.averageFrameToolStripMenuItem_Click);
			// 
			// yM2413FMToolStripMenuItem
			// 
			this.yM2413FMToolStripMenuItem.Checked = true;
			this.yM2413FMToolStripMenuItem.CheckOnClick = true;
			this.yM2413FMToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.yM2413FMToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StereoOpll});
			this.yM2413FMToolStripMenuItem.Name = "yM2413FMToolStripMenuItem";
			this.yM2413FMToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.yM2413FMToolStripMenuItem.Text = "&YM2413 (FM)";
			this.yM2413FMToolStripMenuItem.Click += new System.EventHandler(this.yM2413FMToolStripMenuItem_Click);
			// 
			// StereoOpll
			// 
			this.StereoOpll.Enabled = false;
			this.StereoOpll.Name = "StereoOpll";
			this.StereoOpll.Size = new System.Drawing.Size(145, 22);
			this.StereoOpll.Text = "&Pseudo-Stereo";
			// 
			// toolStripMenuItem4
			// 
			this.toolStripMenuItem4.Name = "toolStripMenuItem4";
			this.toolStripMenuItem4.Size = new System.Drawing.Size(149, 6);
			// 
			// reverbToolStripMenuItem
			// 
			this.reverbToolStripMenuItem.CheckOnClick = true;
			this.reverbToolStripMenuItem.Name = "reverbToolStripMenuItem";
			this.reverbToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
			this.reverbToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.reverbToolStripMenuItem.Text = "&Reverb";
			this.reverbToolStripMenuItem.Click += new System.EventHandler(this.reverbToolStripMenuItem_Click);
			// 
			// toolStripMenuItem5
			// 
			this.toolStripMenuItem5.Name = "toolStripMenuItem5";
			this.toolStripMenuItem5.Size = new System.Drawing.Size(149, 6);
			// 
			// cPUUsageToolStripMenuItem
			// 
			this.cPUUsageToolStripMenuItem.Name = "cPUUsageToolStripMenuItem";
			this.cPUUsageToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.cPUUsageToolStripMenuItem.Text = "&CPU Usage";
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.readMeToolStripMenuItem,
            this.aboutToolStripMenuItem});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
			this.helpToolStripMenuItem.Text = "&Help";
			// 
			// readMeToolStripMenuItem
			// 
			this.readMeToolStripMenuItem.Image = global::VGM_Player.Properties.Resources.favorites_16_h;
			this.readMeToolStripMenuItem.Name = "readMeToolStripMenuItem";
			this.readMeToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
			this.readMeToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
			this.readMeToolStripMenuItem.Text = "&Read Me";
			this.readMeToolStripMenuItem.Click += new System.EventHandler(this.readMeToolStripMenuItem_Click);
			// 
			// aboutToolStripMenuItem
			// 
			this.aboutToolStripMenuItem.Image = global::VGM_Player.Properties.Resources.infoBubble;
			this.aboutToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			this.aboutToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
			this.aboutToolStripMenuItem.Text = "&About...";
			this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
			// 
			// MainOpenFileDialog
			// 
			this.MainOpenFileDialog.Filter = "All VGM Files (*.m3u;*.vgm;*.vgz)|*.m3u;*.vgm;*.vgz|All Files (*.*)|*.*";
			this.MainOpenFileDialog.Multiselect = true;
			// 
			// ControlToolstrip
			// 
			this.ControlToolstrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolstripOpenFile,
            this.toolStripSeparator3,
            this.ToolstripPlay,
            this.ToolstripStop,
            this.ToolstripPrevious,
            this.ToolstripNext});
			this.ControlToolstrip.Location = new System.Drawing.Point(0, 24);
			this.ControlToolstrip.Name = "ControlToolstrip";
			this.ControlToolstrip.Size = new System.Drawing.Size(502, 25);
			this.ControlToolstrip.TabIndex = 8;
			// 
			// ToolstripOpenFile
			// 
			this.ToolstripOpenFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.ToolstripOpenFile.Image = ((System.Drawing.Image)(resources.GetObject("ToolstripOpenFile.Image")));
			this.ToolstripOpenFile.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ToolstripOpenFile.Name = "ToolstripOpenFile";
			this.ToolstripOpenFile.Size = new System.Drawing.Size(23, 22);
			this.ToolstripOpenFile.ToolTipText = "Open file";
			this.ToolstripOpenFile.Click += new System.EventHandler(this.ToolstripOpenFile_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
			// 
			// ToolstripPlay
			// 
			this.ToolstripPlay.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.ToolstripPlay.Image = ((System.Drawing.Image)(resources.GetObject("ToolstripPlay.Image")));
			this.ToolstripPlay.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ToolstripPlay.Name = "ToolstripPlay";
			this.ToolstripPlay.Size = new System.Drawing.Size(23, 22);
			this.ToolstripPlay.Text = "toolStripButton2";
			this.ToolstripPlay.ToolTipText = "Play/Pause";
			this.ToolstripPlay.Click += new System.EventHandler(this.ToolstripPlay_Click);
			// 
			// ToolstripStop
			// 
			this.ToolstripStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.ToolstripStop.Image = ((System.Drawing.Image)(resources.GetObject("ToolstripStop.Image")));
			this.ToolstripStop.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ToolstripStop.Name = "ToolstripStop";
			this.ToolstripStop.Size = new System.Drawing.Size(23, 22);
			this.ToolstripStop.Text = "toolStripButton3";
			this.ToolstripStop.ToolTipText = "Stop";
			this.ToolstripStop.Click += new System.EventHandler(this.ToolstripStop_Click);
			// 
			// ToolstripPrevious
			// 
			this.ToolstripPrevious.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.ToolstripPrevious.Image = ((System.Drawing.Image)(resources.GetObject("ToolstripPrevious.Image")));
			this.ToolstripPrevious.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ToolstripPrevious.Name = "ToolstripPrevious";
			this.ToolstripPrevious.Size = new System.Drawing.Size(23, 22);
			this.ToolstripPrevious.Text = "toolStripButton4";
			this.ToolstripPrevious.ToolTipText = "Previous";
			this.ToolstripPrevious.Click += new System.EventHandler(this.ToolstripPrevious_Click);
			// 
			// ToolstripNext
			// 
			this.ToolstripNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.ToolstripNext.Image = ((System.Drawing.Image)(resources.GetObject("ToolstripNext.Image")));
			this.ToolstripNext.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ToolstripNext.Name = "ToolstripNext";
			this.ToolstripNext.Size = new System.Drawing.Size(23, 22);
			this.ToolstripNext.Text = "toolStripButton5";
			this.ToolstripNext.ToolTipText = "Next";
			this.ToolstripNext.Click += new System.EventHandler(this.ToolstripNext_Click);
			// 
			// PlaylistEditor
			// 
			this.PlaylistEditor.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.TrackTitle,
            this.TrackAuthor,
            this.TrackGame,
            this.TrackSystem,
            this.TrackLength,
            this.TrackDate,
            this.TrackRipper,
            this.TrackVersion,
            this.TrackNotes});
			this.PlaylistEditor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PlaylistEditor.FullRowSelect = true;
			this.PlaylistEditor.GridLines = true;
			this.PlaylistEditor.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.PlaylistEditor.Location = new System.Drawing.Point(0, 49);
			this.PlaylistEditor.Name = "PlaylistEditor";
			this.PlaylistEditor.Size = new System.Drawing.Size(502, 151);
			this.PlaylistEditor.TabIndex = 7;
			this.PlaylistEditor.UseCompatibleStateImageBehavior = false;
			this.PlaylistEditor.View = System.Windows.Forms.View.Details;
			this.PlaylistEditor.DoubleClick += new System.EventHandler(this.PlaylistEditor_DoubleClick);
			// 
			// TrackTitle
			// 
			this.TrackTitle.Text = "Title";
			this.TrackTitle.Width = 179;
			// 
			// TrackAuthor
			// 
			this.TrackAuthor.Text = "Author";
			this.TrackAuthor.Width = 151;
			// 
			// TrackGame
			// 
			this.TrackGame.Text = "Game";
			this.TrackGame.Width = 175;
			// 
			// TrackSystem
			// 
			this.TrackSystem.Text = "System";
			// 
			// TrackLength
			// 
			this.TrackLength.Text = "Length";
			// 
			// TrackDate
			// 
			this.TrackDate.Text = "Date";
			// 
			// TrackRipper
			// 
			this.TrackRipper.Text = "Ripper";
			// 
			// TrackVersion
			// 
			this.TrackVersion.Text = "Version";
			// 
			// TrackNotes
			// 
			this.TrackNotes.Text = "Notes";
			// 
			// MainInterface
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(502, 266);
			this.Controls.Add(this.PlaylistEditor);
			this.Controls.Add(this.ControlToolstrip);
			this.Controls.Add(this.SlidersPanel);
			this.Controls.Add(this.CurrentTrackStrip);
			this.Controls.Add(this.PlayerMenu);
			this.DoubleBuffered = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.PlayerMenu;
			this.MinimumSize = new System.Drawing.Size(370, 204);
			this.Name = "MainInterface";
			this.Text = "VGM Player";
			this.Load += new System.EventHandler(this.MainInterface_Load);
			this.CurrentTrackStrip.ResumeLayout(false);
			this.CurrentTrackStrip.PerformLayout();
			this.SlidersPanel.ResumeLayout(false);
			this.SlidersPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.TrackingBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.VolumeSlider)).EndInit();
			this.PlayerMenu.ResumeLayout(false);
			this.PlayerMenu.PerformLayout();
			this.ControlToolstrip.ResumeLayout(false);
			this.ControlToolstrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private System.Windows.Forms.StatusStrip CurrentTrackStrip;
		private System.Windows.Forms.ToolStripStatusLabel CurrentTrackName;
		private System.Windows.Forms.Panel SlidersPanel;
		private System.Windows.Forms.TrackBar TrackingBar;
		private System.Windows.Forms.TrackBar VolumeSlider;
		private System.Windows.Forms.ToolStripStatusLabel TimeStatus;
		private System.Windows.Forms.MenuStrip PlayerMenu;
		private System.Windows.Forms.ToolStripMenuItem soundToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem sN76489PSGToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem channel0ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem channel1ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem channel2ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem channel3ToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		public System.Windows.Forms.ToolStripMenuItem gameGearStereoToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem reverbToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		private CleanListViewControl PlaylistEditor;
		private System.Windows.Forms.ColumnHeader TrackTitle;
		private System.Windows.Forms.ColumnHeader TrackAuthor;
		private System.Windows.Forms.ColumnHeader TrackGame;
		private System.Windows.Forms.ColumnHeader TrackSystem;
		private System.Windows.Forms.ColumnHeader TrackDate;
		private System.Windows.Forms.OpenFileDialog MainOpenFileDialog;
		private System.Windows.Forms.ToolStripMenuItem playToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem playPauseToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem stopToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem previousToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem nextToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripComboBox LanguageFavour;
		private System.Windows.Forms.ToolStripMenuItem averageFrameToolStripMenuItem;
		private System.Windows.Forms.ColumnHeader TrackLength;
		private System.Windows.Forms.ColumnHeader TrackRipper;
		private System.Windows.Forms.ToolStrip ControlToolstrip;
		private System.Windows.Forms.ToolStripButton ToolstripOpenFile;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripButton ToolstripPlay;
		private System.Windows.Forms.ToolStripButton ToolstripStop;
		private System.Windows.Forms.ToolStripButton ToolstripPrevious;
		private System.Windows.Forms.ToolStripButton ToolstripNext;
		private System.Windows.Forms.ColumnHeader TrackVersion;
		private System.Windows.Forms.ColumnHeader TrackNotes;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem loopToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem yM2413FMToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
		private System.Windows.Forms.ToolStripMenuItem StereoOpll;
		private System.Windows.Forms.ToolStripMenuItem readMeToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
		private System.Windows.Forms.ToolStripMenuItem cPUUsageToolStripMenuItem;
	}
}
