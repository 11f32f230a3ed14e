using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace VGM_Player
{
	/// <summary>
	/// A VGM file read whole into memory, gunzipped where it is a VGZ, with its header and GD3 tag.
	/// Offsets are positions in Data.
	/// </summary>
	public class VgmFile
	{
		public readonly byte[] Data;
		/// <summary>The version in BCD: 0x00000150 is 1.50.</summary>
		public readonly int Version;
		public readonly double VgmVersionNumber;
		public readonly int Sn76489Clock, YM2413Clock;
		public readonly uint TotalSamples, LoopSamples;
		public readonly int DataOffset, LoopOffset;
		/// <summary>The PSG's noise feedback pattern and shift register width, as the SMS has them where the
		/// header is too old to say.</summary>
		public readonly int PsgFeedback = 0x0009, PsgShiftWidth = 16;
		/// <summary>Track, game, system and author, each in English then Japanese; then date, ripper
		/// and notes.</summary>
		private readonly string[] Tags = { "", "", "", "", "", "", "", "", "", "", "" };

		public VgmFile(string Filename)
		{
			Data = File.ReadAllBytes(Filename);
			// VGZ is gzip; the magic bytes are trusted over the extension.
			if( Data.Length > 2 && Data[0] == 0x1F && Data[1] == 0x8B )
			{
				using( GZipStream Unzip = new GZipStream(new MemoryStream(Data), CompressionMode.Decompress) )
				using( MemoryStream Unzipped = new MemoryStream() )
				{
					Unzip.CopyTo(Unzipped);
					Data = Unzipped.ToArray();
				}
			}
			if( Data.Length < 0x40 )
				throw new InvalidDataException("The file is too short for a VGM header.");
			if( Encoding.ASCII.GetString(Data, 0, 4) != "Vgm " )
				throw new InvalidDataException("The file has no \"Vgm \" ident, so it is not a VGM file.");

			Version = BitConverter.ToInt32(Data, 0x08);
			for( int Digit = 7; Digit >= 0; Digit-- )
				VgmVersionNumber = VgmVersionNumber * 10 + ((Version >> (Digit * 4)) & 0xF);
			VgmVersionNumber /= 100;
			Sn76489Clock = BitConverter.ToInt32(Data, 0x0C);
			YM2413Clock = BitConverter.ToInt32(Data, 0x10);
			TotalSamples = BitConverter.ToUInt32(Data, 0x18);
			LoopSamples = BitConverter.ToUInt32(Data, 0x20);
			if( Version >= 0x110 && BitConverter.ToUInt16(Data, 0x28) != 0 )
			{
				PsgFeedback = BitConverter.ToUInt16(Data, 0x28);
				PsgShiftWidth = Data[0x2A];
			}
			int Offset = BitConverter.ToInt32(Data, 0x34);
			DataOffset = (Version >= 0x150 && Offset != 0) ? 0x34 + Offset : 0x40;
			// A file without a loop point loops from the start of its data.
			Offset = BitConverter.ToInt32(Data, 0x1C);
			LoopOffset = Offset != 0 ? 0x1C + Offset : DataOffset;

			Offset = BitConverter.ToInt32(Data, 0x14);
			if( Offset > 0 && Offset <= Data.Length - 0x14 - 12 && Encoding.ASCII.GetString(Data, 0x14 + Offset, 4) == "Gd3 " )
			{
				int Start = 0x14 + Offset + 12;
				int Length = Math.Min(BitConverter.ToInt32(Data, Start - 4), Data.Length - Start);
				string[] Strings = Encoding.Unicode.GetString(Data, Start, Length).Split('\0');
				Array.Copy(Strings, Tags, Math.Min(Tags.Length, Strings.Length));
			}
		}

		public string Track { get { return InLanguage(0); } }
		public string Game { get { return InLanguage(2); } }
		public string System { get { return InLanguage(4); } }
		public string Author { get { return InLanguage(6); } }
		public string Length { get { return MainInterface.GetTime(TotalSamples); } }
		public string DateReleased { get { return Tags[8]; } }
		public string Ripper { get { return Tags[9]; } }
		public string Notes { get { return Tags[10]; } }

		// Reads a tag in the language that Program favours, falling back to the other where it is
		// empty; with DisplayAllDetails, the other follows in brackets.
		private string InLanguage(int English)
		{
			string Favoured = Tags[Program.FavourEnglish ? English : English + 1];
			string Other = Tags[Program.FavourEnglish ? English + 1 : English];
			if( Favoured == "" )
				return Other;
			if( Program.DisplayAllDetails && Other != "" )
				return Favoured + " (" + Other + ")";
			return Favoured;
		}
	}
}
