/*
 * Checks that VgmFile reads a made file's header and GD3 tag, gunzips .vgz input, ignores header
 * fields newer than the file's version and refuses data that is not VGM.
 */
using System;
using System.IO;
using Xunit;

namespace VGM_Player.Tests
{
	public class VgmFileTests
	{
		[Fact]
		public void VgzIsGunzippedAndItsHeaderAndTagRead()
		{
			VgmFile File = new VgmFile(Vgm.Write("tune.vgz", Vgm.Tone(100), 2705000, Vgm.Tags("Song", "歌"), Gzip: true));
			Assert.Equal("1.50", File.VgmVersionNumber.ToString("F2"));
			Assert.Equal(3579545, File.Sn76489Clock);
			Assert.Equal(0x40, File.DataOffset);
			// With no loop point written, the loop offset equals the data offset; 2,705,000
			// samples at 44,100 Hz is 61.3 seconds, shown as 1:01.
			Assert.Equal(0x40, File.LoopOffset);
			Assert.Equal("1:01", File.Length);
			Assert.Equal("Game", File.Game);
			Assert.Equal("2026", File.DateReleased);
			Assert.Equal("Ripper", File.Ripper);
		}

		[Fact]
		public void OldHeaderKeepsTheDefaultsForFieldsItDoesNotHave()
		{
			byte[] Commands = new byte[0x100];
			string Filename = Vgm.Write("old.vgm", Commands, 0, Version: 0x101);
			byte[] Data = System.IO.File.ReadAllBytes(Filename);
			// Values past the 1.01 header that must be ignored.
			Data[0x28] = 0x06;
			Data[0x2A] = 15;
			// 0x20 at 0x34 would put the data at 0x54, but a 1.01 file must keep 0x40.
			Data[0x34] = 0x20;
			System.IO.File.WriteAllBytes(Filename, Data);
			VgmFile File = new VgmFile(Filename);
			Assert.Equal(0x0009, File.PsgFeedback);
			Assert.Equal(16, File.PsgShiftWidth);
			Assert.Equal(0x40, File.DataOffset);
			Assert.Equal("", File.Track);
		}

		[Fact]
		public void FileThatIsNotVgmIsRefused()
		{
			string Filename = Path.Combine(Vgm.Folder, "text.vgm");
			Directory.CreateDirectory(Vgm.Folder);
			System.IO.File.WriteAllText(Filename, new string('x', 200));
			Exception Error = Assert.ThrowsAny<Exception>(() => new VgmFile(Filename));
			Assert.Contains("not a VGM file", Error.Message);
		}
	}
}
