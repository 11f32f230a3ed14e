using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using Xunit;

// The player tests share one environment variable and the window tests one UI, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VGM_Player.Tests
{
	/// <summary>Makes VGM files for the tests.</summary>
	static class Vgm
	{
		public static readonly string Folder = Path.Combine(Path.GetTempPath(), "vgm-tests");

		/// <summary>Writes a version 1.50 file of the commands (0x66 is added), and returns its path.</summary>
		public static string Write(string Name, byte[] Commands, uint TotalSamples, string[] Tags = null, int Version = 0x150, bool Gzip = false)
		{
			List<byte> File = new List<byte>(new byte[0x40]);
			File.AddRange(Commands);
			File.Add(0x66);
			byte[] Header = File.ToArray();
			Encoding.ASCII.GetBytes("Vgm ").CopyTo(Header, 0);
			BitConverter.GetBytes(Version).CopyTo(Header, 0x08);
			BitConverter.GetBytes(3579545).CopyTo(Header, 0x0C);
			BitConverter.GetBytes(TotalSamples).CopyTo(Header, 0x18);
			BitConverter.GetBytes(0x0C).CopyTo(Header, 0x34);
			File = new List<byte>(Header);
			if( Tags != null )
			{
				BitConverter.GetBytes(File.Count - 0x14).CopyTo(Header, 0x14);
				File = new List<byte>(Header);
				byte[] Strings = Encoding.Unicode.GetBytes(string.Join("\0", Tags) + "\0");
				File.AddRange(Encoding.ASCII.GetBytes("Gd3 "));
				File.AddRange(BitConverter.GetBytes(0x100));
				File.AddRange(BitConverter.GetBytes(Strings.Length));
				File.AddRange(Strings);
			}
			byte[] Bytes = File.ToArray();
			if( Gzip )
			{
				MemoryStream Zipped = new MemoryStream();
				using( GZipStream Zip = new GZipStream(Zipped, CompressionMode.Compress) )
					Zip.Write(Bytes, 0, Bytes.Length);
				Bytes = Zipped.ToArray();
			}
			Directory.CreateDirectory(Folder);
			string Filename = Path.Combine(Folder, Name);
			System.IO.File.WriteAllBytes(Filename, Bytes);
			return Filename;
		}

		/// <summary>Eleven GD3 strings: English and Japanese track, game, system, author; date, ripper, notes.</summary>
		public static string[] Tags(string Track, string TrackJapanese)
		{
			return new[] { Track, TrackJapanese, "Game", "ゲーム", "System", "", "Author", "作者", "2026", "Ripper", "Two\nlines" };
		}

		/// <summary>PSG channel 0 at period 254 and full volume, then a wait of n samples, then silence.</summary>
		public static byte[] Tone(int Samples)
		{
			return new byte[] { 0x50, 0x8E, 0x50, 0x0F, 0x50, 0x90, 0x61, (byte)Samples, (byte)(Samples >> 8), 0x50, 0x9F };
		}
	}
}
