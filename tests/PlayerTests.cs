using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace VGM_Player.Tests
{
	/// <summary>Plays made files through the FMOD stand-in and reads back the WAV file that it writes.</summary>
	public class PlayerTests
	{
		private readonly string WavName = Path.Combine(Vgm.Folder, "out.wav");
		private FMOD.System Sound;
		private volatile VgmPlayer.PlaybackEventArgs Last;

		private VgmPlayer Start(params string[] Files)
		{
			Directory.CreateDirectory(Vgm.Folder);
			Environment.SetEnvironmentVariable("FMOD_OUTPUT_WAV", WavName);
			FMOD.Factory.System_Create(out Sound);
			Sound.init();
			VgmPlayer Player = new VgmPlayer(new ArrayList(Files.Select(Name => new VgmFile(Name)).ToArray()), Sound);
			Player.PlaybackStatusChanged += (Sender, e) => Last = e;
			return Player;
		}

		private static void WaitFor(Func<bool> Condition)
		{
			Stopwatch Time = Stopwatch.StartNew();
			while( !Condition() )
			{
				Assert.True(Time.ElapsedMilliseconds < 10000, "Timed out");
				Thread.Sleep(10);
			}
		}

		// Releases the sound system and returns the left side of the WAV file.
		private short[] Finish()
		{
			Sound.release();
			byte[] Bytes = File.ReadAllBytes(WavName);
			short[] Left = new short[(Bytes.Length - 44) / 4];
			for( int i = 0; i < Left.Length; i++ )
				Left[i] = BitConverter.ToInt16(Bytes, 44 + i * 4);
			return Left;
		}

		// 10000 samples of silence, then the tone for 735 (0x62), silence for 882 (0x63), the tone for
		// 16 (0x7F) and silence for 500.
		private const uint Total = 10000 + 735 + 882 + 16 + 500;
		private static readonly byte[] Waits =
		{
			0x61, 0x10, 0x27, 0x50, 0x8E, 0x50, 0x0F, 0x50, 0x90, 0x62, 0x50, 0x9F, 0x63, 0x50, 0x90, 0x7F, 0x50, 0x9F, 0x61, 0xF4, 0x01
		};

		[Fact]
		public void RenderingFollowsTheWaitsAndStopsAtTheEnd()
		{
			VgmPlayer Player = Start(Vgm.Write("waits.vgm", Waits, Total));
			WaitFor(() => Last != null && Last.Position > 0);
			WaitFor(() => Last.Position == 0);
			Thread.Sleep(200);
			short[] Left = Finish();
			Assert.Equal(10000, Array.FindIndex(Left, Sample => Sample != 0));
			Assert.True(Left.Skip(10000).Take(735).Count(Sample => Sample != 0) > 700);
			Assert.All(Left.Skip(10735).Take(882), Sample => Assert.Equal(0, Sample));
			Assert.Contains(Left.Skip(11617).Take(16), Sample => Sample != 0);
			Assert.All(Left.Skip(11633), Sample => Assert.Equal(0, Sample));
			// Once stopped, nothing more is pulled than the block that held the end.
			Assert.InRange(Left.Length, (int)Total, (int)Total + 1024);
		}

		[Fact]
		public void LoopGoesOnFromTheStartOfAFileWithoutALoopPoint()
		{
			VgmPlayer Player = Start(Vgm.Write("loop.vgm", Waits, Total));
			Player.Loop = true;
			WaitFor(() => Last != null && Last.Position > Total + 11000);
			short[] Left = Finish();
			Assert.Equal(0, Left[Total + 9999]);
			Assert.NotEqual(0, Left[Total + 10000]);
		}

		[Fact]
		public void TransportMovesThroughTheListAndStopsAfterTheLast()
		{
			string Short = Vgm.Write("short.vgm", Vgm.Tone(13000), 13000);
			string Long = Vgm.Write("long.vgm", Vgm.Tone(60000), 60000);
			VgmPlayer Player = Start(Short, Long, Long);
			// The end of the first track starts the next.
			WaitFor(() => Player.PlayListIndex == 1);
			Player.Previous();
			Assert.Equal(0, Player.PlayListIndex);
			Player.Previous();
			Assert.Equal(0, Player.PlayListIndex);
			Player.Next();
			Player.Next();
			Assert.Equal(2, Player.PlayListIndex);
			Player.Next();
			WaitFor(() => Last != null && Last.Position == 0);
			Thread.Sleep(300);
			Assert.Equal(0u, Last.Position);
			Assert.Equal(2, Player.PlayListIndex);
			Finish();
		}

		[Fact]
		public void SeekRunsTheCommandsUpToTheSample()
		{
			// A second of silence, then the tone for a second.
			byte[] Commands = new byte[] { 0x61, 0x44, 0xAC }.Concat(Vgm.Tone(44100)).ToArray();
			VgmPlayer Player = Start(Vgm.Write("seek.vgm", Commands, 88200));
			Player.Pause();
			Player.Seek(66150);
			WaitFor(() => Last != null && Last.Position == 66150);
			Player.Pause();
			WaitFor(() => Last.Position > 70000);
			short[] Left = Finish();
			// The tone is heard at once from the sample sought, well before a second has been played.
			Assert.InRange(Array.FindIndex(Left, Sample => Sample != 0), 0, 44099);
		}
	}
}
