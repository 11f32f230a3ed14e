// STAND-IN: this is not FMOD. FMOD, the sound library that the player plays through, can't be had
// here, so this small replacement plays a sound device's part, with only the members that Program
// and VgmPlayer call. A played stream is pulled through its read callback on its own thread, paced
// to real time; pause, volume and reverb (a plain echo) are honoured. Where the environment variable
// FMOD_OUTPUT_WAV names a file, everything pulled is written there as a 44,100 Hz 16-bit stereo WAV
// file; otherwise it is dropped.
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace FMOD
{
	/// <summary>Fills data with datalen bytes of 16-bit stereo samples at 44,100 Hz.</summary>
	public delegate void SOUND_PCMREADCALLBACK(IntPtr data, uint datalen);

	/// <summary>An echo of the output, Delay seconds later, at WetLevel of its strength (0 is off).</summary>
	public struct REVERB_PROPERTIES
	{
		public float Delay;
		public float WetLevel;
	}

	public static class Factory
	{
		public static void System_Create(out System system)
		{
			system = new System();
		}
	}

	public class Sound
	{
		internal SOUND_PCMREADCALLBACK ReadCallback;
	}

	public class System
	{
		internal const int Frequency = 44100;
		internal volatile bool Released;
		internal REVERB_PROPERTIES Reverb;
		private FileStream Wav;

		public void init()
		{
			string WavName = Environment.GetEnvironmentVariable("FMOD_OUTPUT_WAV");
			if( !string.IsNullOrEmpty(WavName) )
			{
				Wav = new FileStream(WavName, FileMode.Create, FileAccess.Write, FileShare.Read);
				WriteWavHeader();
			}
		}

		public void createStream(SOUND_PCMREADCALLBACK pcmreadcallback, out Sound sound)
		{
			sound = new Sound();
			sound.ReadCallback = pcmreadcallback;
		}

		public void playSound(Sound sound, bool paused, out Channel channel)
		{
			channel = new Channel(this, sound, paused);
		}

		public void setReverbProperties(REVERB_PROPERTIES properties)
		{
			Reverb = properties;
		}

		/// <summary>Stops every channel and closes the WAV file.</summary>
		public void release()
		{
			Released = true;
			lock( this )
			{
				if( Wav != null )
					Wav.Close();
				Wav = null;
			}
		}

		internal void Write(short[] Block)
		{
			lock( this )
			{
				if( Wav == null )
					return;
				byte[] Bytes = new byte[Block.Length * 2];
				Buffer.BlockCopy(Block, 0, Bytes, 0, Bytes.Length);
				Wav.Seek(0, SeekOrigin.End);
				Wav.Write(Bytes, 0, Bytes.Length);
				// The sizes are kept up to date, so the file can be read while it grows.
				WriteWavHeader();
			}
		}

		private void WriteWavHeader()
		{
			int DataBytes = (int)Wav.Length - 44;
			if( DataBytes < 0 )
				DataBytes = 0;
			BinaryWriter Header = new BinaryWriter(Wav);
			Wav.Seek(0, SeekOrigin.Begin);
			Header.Write(Encoding.ASCII.GetBytes("RIFF"));
			Header.Write(36 + DataBytes);
			Header.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
			Header.Write(16);
			Header.Write((short)1);	// PCM
			Header.Write((short)2);
			Header.Write(Frequency);
			Header.Write(Frequency * 4);
			Header.Write((short)4);
			Header.Write((short)16);
			Header.Write(Encoding.ASCII.GetBytes("data"));
			Header.Write(DataBytes);
			Header.Flush();
		}
	}

	public class Channel
	{
		private const int BlockFrames = 1024;
		private readonly System Owner;
		private readonly Sound Source;
		private volatile bool Paused;
		private volatile float Volume = 1;
		private float[] Echo = new float[2];
		private int EchoPosition;

		internal Channel(System Owner, Sound Source, bool Paused)
		{
			this.Owner = Owner;
			this.Source = Source;
			this.Paused = Paused;
			Thread Puller = new Thread(Pull);
			// A device's thread does not keep the program alive once its window has closed.
			Puller.IsBackground = true;
			Puller.Start();
		}

		public void setPaused(bool paused)
		{
			Paused = paused;
		}

		public void setVolume(float volume)
		{
			Volume = volume;
		}

		private void Pull()
		{
			short[] Block = new short[BlockFrames * 2];
			IntPtr Data = Marshal.AllocHGlobal(Block.Length * 2);
			Stopwatch Clock = new Stopwatch();
			long Frames = 0;
			while( !Owner.Released )
			{
				if( Paused )
				{
					Clock.Reset();
					Frames = 0;
					Thread.Sleep(10);
					continue;
				}
				Clock.Start();
				// Like a device's buffer, the pull runs no more than a block or so ahead of real time.
				long Ahead = Frames * 1000 / System.Frequency - Clock.ElapsedMilliseconds;
				if( Ahead > 30 )
				{
					Thread.Sleep((int)(Ahead - 20));
					continue;
				}
				Source.ReadCallback(Data, (uint)(Block.Length * 2));
				Marshal.Copy(Data, Block, 0, Block.Length);
				Frames += BlockFrames;
				Mix(Block);
				Owner.Write(Block);
			}
			Marshal.FreeHGlobal(Data);
		}

		// Applies the volume and the echo: each sample comes back Delay seconds later at WetLevel.
		private void Mix(short[] Block)
		{
			REVERB_PROPERTIES Reverb = Owner.Reverb;
			int Delay = Math.Max(2, (int)(Reverb.Delay * System.Frequency) * 2);
			if( Echo.Length != Delay )
			{
				Echo = new float[Delay];
				EchoPosition = 0;
			}
			for( int i = 0; i < Block.Length; i++ )
			{
				float Sample = Block[i] * Volume + Echo[EchoPosition] * Reverb.WetLevel;
				Sample = Math.Max(short.MinValue, Math.Min(short.MaxValue, Sample));
				Echo[EchoPosition] = Sample;
				EchoPosition = (EchoPosition + 1) % Echo.Length;
				Block[i] = (short)Sample;
			}
		}
	}
}
