using System;
using System.Collections;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;

namespace VGM_Player
{
	/// <summary>
	/// Plays a list of VgmFiles through an FMOD stream: as FMOD pulls samples, each file's commands
	/// are run on the SN76489 and YM2413, which render the sound at 44,100 samples a second.
	/// </summary>
	public class VgmPlayer
	{
		public class PlaybackEventArgs : EventArgs
		{
			/// <summary>The samples played of the current track, and its length.</summary>
			public readonly uint Position, Length;

			public PlaybackEventArgs(uint Position, uint Length)
			{
				this.Position = Position;
				this.Length = Length;
			}
		}

		public delegate void PlaybackStatusChangedHandler(object sender, PlaybackEventArgs e);
		/// <summary>
		/// Raised on a thread of the player's own ten times a second, stopped or playing, so the window
		/// keeps up with the track and the tag language. It is never raised with the player locked, so
		/// a handler that waits on the UI thread can't hold up a call from there.
		/// </summary>
		public event PlaybackStatusChangedHandler PlaybackStatusChanged;

		private readonly SN76489 Psg = new SN76489();
		private readonly YM2413 Fm = new YM2413();
		private readonly FMOD.System SoundSystem;
		/// <summary>Held so the delegate lives as long as the stream that calls it.</summary>
		private readonly FMOD.SOUND_PCMREADCALLBACK ReadCallback;
		private readonly FMOD.Channel Channel;
		private ArrayList List;
		private int Index;
		private VgmFile CurrentFile;
		private int Pointer;
		/// <summary>Samples to render before the command at Pointer is due.</summary>
		private uint Wait;
		private uint Position;
		private bool Playing, Paused;
		private short[] Samples = new short[0];
		private int VolumeLevel = 255;
		private bool ReverbOn;

		public bool Loop { get; set; }
		public float CpuUsage { get; private set; }

		public VgmPlayer(ArrayList PlayList, FMOD.System SoundSystem)
		{
			this.SoundSystem = SoundSystem;
			ReadCallback = new FMOD.SOUND_PCMREADCALLBACK(Read);
			FMOD.Sound Stream;
			SoundSystem.createStream(ReadCallback, out Stream);
			SoundSystem.playSound(Stream, true, out Channel);
			this.PlayList = PlayList;
			Play();
			Thread Status = new Thread(ReportStatus);
			// Closing the window ends the process without waiting for this thread.
			Status.IsBackground = true;
			Status.Start();
		}

		public ArrayList PlayList
		{
			get { return List; }
			set
			{
				lock( this )
				{
					List = value;
					Index = 0;
				}
			}
		}

		public int PlayListIndex
		{
			get { return Index; }
			set { lock( this ) Index = value; }
		}

		public VgmFile GetVGMFile()
		{
			return CurrentFile;
		}

		public bool HasPsg
		{
			get { return CurrentFile.Sn76489Clock != 0; }
		}

		public bool HasYM2413
		{
			get { return CurrentFile.YM2413Clock != 0; }
		}

		/// <summary>Starts the track at PlayListIndex from its beginning.</summary>
		public void Play()
		{
			lock( this )
			{
				StartTrack(Index);
				Playing = true;
				SetPaused(false);
			}
		}

		/// <summary>Pauses or resumes, and starts playback when stopped.</summary>
		public void Pause()
		{
			lock( this )
			{
				if( Playing )
					SetPaused(!Paused);
				else
					Play();
			}
		}

		public void Stop()
		{
			lock( this )
			{
				Playing = false;
				Position = 0;
				SetPaused(true);
			}
		}

		/// <summary>Plays the next track; after the last there is none, so playback stops.</summary>
		public void Next()
		{
			lock( this )
			{
				if( Index + 1 < List.Count )
				{
					Index++;
					Play();
				}
				else
					Stop();
			}
		}

		public void Previous()
		{
			lock( this )
			{
				if( Index > 0 )
					Index--;
				Play();
			}
		}

		/// <summary>
		/// Moves playback to a sample of the current track. The commands up to it are run without
		/// rendering, so the chips hold the registers that they would have had there.
		/// </summary>
		public void Seek(uint Sample)
		{
			lock( this )
			{
				if( !Playing )
					return;
				StartTrack(Index);
				while( Playing && Position < Sample )
				{
					RunDueCommands();
					uint Step = Math.Min(Wait, Sample - Position);
					Wait -= Step;
					Position += Step;
				}
			}
		}

		/// <summary>The output level, 0-255 (full).</summary>
		public int Volume
		{
			get { return VolumeLevel; }
			set
			{
				VolumeLevel = value;
				Channel.setVolume(value / 255f);
			}
		}

		public bool Reverb
		{
			get { return ReverbOn; }
			set
			{
				ReverbOn = value;
				FMOD.REVERB_PROPERTIES Properties = new FMOD.REVERB_PROPERTIES();
				if( value )
				{
					Properties.Delay = 0.12f;
					Properties.WetLevel = 0.4f;
				}
				SoundSystem.setReverbProperties(Properties);
			}
		}

		public bool PsgEnabled
		{
			get { return Psg.Enabled; }
			set { Psg.Enabled = value; }
		}

		public bool YM2413Enabled
		{
			get { return Fm.Enabled; }
			set { Fm.Enabled = value; }
		}

		public bool Channel0Enabled
		{
			get { return Psg.ChannelEnabled[0]; }
			set { Psg.ChannelEnabled[0] = value; }
		}

		public bool Channel1Enabled
		{
			get { return Psg.ChannelEnabled[1]; }
			set { Psg.ChannelEnabled[1] = value; }
		}

		public bool Channel2Enabled
		{
			get { return Psg.ChannelEnabled[2]; }
			set { Psg.ChannelEnabled[2] = value; }
		}

		public bool Channel3Enabled
		{
			get { return Psg.ChannelEnabled[3]; }
			set { Psg.ChannelEnabled[3] = value; }
		}

		public bool GameGearStereo
		{
			get { return Psg.GameGearStereo; }
			set { Psg.GameGearStereo = value; }
		}

		public bool AverageSoundOverFrame
		{
			get { return Psg.AverageOverSample; }
			set { Psg.AverageOverSample = value; }
		}

		private void SetPaused(bool Value)
		{
			Paused = Value;
			Channel.setPaused(Value);
		}

		private void StartTrack(int Track)
		{
			Index = Track;
			CurrentFile = (VgmFile)List[Track];
			Psg.Reset(CurrentFile.Sn76489Clock, CurrentFile.PsgFeedback, CurrentFile.PsgShiftWidth);
			Fm.Reset(CurrentFile.YM2413Clock);
			Pointer = CurrentFile.DataOffset;
			Wait = 0;
			Position = 0;
		}

		// FMOD's read callback: fills Data with Length bytes of 16-bit stereo samples.
		private void Read(IntPtr Data, uint Length)
		{
			Stopwatch Timer = Stopwatch.StartNew();
			if( Samples.Length != Length / 2 )
				Samples = new short[Length / 2];
			lock( this )
			{
				for( int i = 0; i < Samples.Length; i += 2 )
				{
					int Left = 0, Right = 0;
					// A pull already under way when playback was paused or stopped renders silence,
					// so the position stays where the user left it.
					if( Playing && !Paused )
					{
						RunDueCommands();
						if( Playing )
						{
							Psg.Render(out Left, out Right);
							int FmLevel = Fm.Render();
							Left += FmLevel;
							Right += FmLevel;
							Wait--;
							Position++;
						}
					}
					Samples[i] = (short)Math.Max(short.MinValue, Math.Min(short.MaxValue, Left));
					Samples[i + 1] = (short)Math.Max(short.MinValue, Math.Min(short.MaxValue, Right));
				}
			}
			Marshal.Copy(Samples, 0, Data, Samples.Length);
			// The share of the block's play time that rendering it took.
			CpuUsage = (float)(Timer.Elapsed.TotalSeconds * 100 / (Samples.Length / 2 / 44100.0));
		}

		private void RunDueCommands()
		{
			while( Playing && Wait == 0 )
				RunCommand();
		}

		// Runs the command at Pointer: a chip write, a wait, or the end of the data. Commands of other
		// chips are stepped over.
		private void RunCommand()
		{
			byte[] Data = CurrentFile.Data;
			int Length = CommandLength(Data, Pointer);
			if( Length > Data.Length - Pointer || Data[Pointer] == 0x66 )
			{
				EndOfData();
				return;
			}
			int Command = Data[Pointer];
			switch( Command )
			{
				case 0x4F:
					Psg.StereoWrite(Data[Pointer + 1]);
					break;
				case 0x50:
					Psg.Write(Data[Pointer + 1]);
					break;
				case 0x51:
					Fm.Write(Data[Pointer + 1], Data[Pointer + 2]);
					break;
				case 0x61:
					Wait = (uint)(Data[Pointer + 1] | Data[Pointer + 2] << 8);
					break;
				case 0x62:
					Wait = 735;
					break;
				case 0x63:
					Wait = 882;
					break;
				default:
					// 0x7n waits n+1 samples; 0x8n, a YM2612 write, then waits n.
					if( Command >= 0x70 && Command <= 0x8F )
						Wait = (uint)(Command & 0x0F) + (Command < 0x80 ? 1u : 0u);
					break;
			}
			Pointer += Length;
		}

		/// <summary>The lengths of the DAC stream commands 0x90-0x95.</summary>
		private static readonly int[] StreamCommandLengths = { 5, 5, 6, 11, 2, 5 };

		private static int CommandLength(byte[] Data, int At)
		{
			if( At >= Data.Length )
				return 1;
			int Command = Data[At];
			if( Command == 0x67 )	// 0x67 0x66 tt ss ss ss ss, then the data block
				return At + 7 > Data.Length ? 7 : 7 + (BitConverter.ToInt32(Data, At + 3) & 0x7FFFFFFF);
			if( Command == 0x68 )
				return 12;
			if( Command >= 0x90 && Command <= 0x95 )
				return StreamCommandLengths[Command - 0x90];
			if( Command >= 0xE0 )
				return 5;
			if( Command >= 0xC0 )
				return 4;
			if( Command >= 0xA0 || (Command >= 0x51 && Command <= 0x5F) || Command == 0x61 || (Command >= 0x40 && Command <= 0x4E) )
				return 3;
			if( Command >= 0x30 && Command <= 0x50 )
				return 2;
			return 1;
		}

		// With Loop on, playback goes on at the loop point; else the next track starts, and after the
		// last, playback stops.
		private void EndOfData()
		{
			if( Loop && CurrentFile.TotalSamples > 0 )
				Pointer = CurrentFile.LoopOffset;
			else if( Index + 1 < List.Count )
				StartTrack(Index + 1);
			else
				Stop();
		}

		private void ReportStatus()
		{
			while( true )
			{
				Thread.Sleep(100);
				PlaybackEventArgs Status;
				lock( this )
					Status = new PlaybackEventArgs(Position, CurrentFile.TotalSamples);
				PlaybackStatusChangedHandler Handler = PlaybackStatusChanged;
				if( Handler != null )
					Handler(this, Status);
			}
		}
	}
}
