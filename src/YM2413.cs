using System;

namespace VGM_Player
{
	/// <summary>
	/// The YM2413 (OPLL) FM chip: nine channels of a modulator and a carrier operator, or six and
	/// five drums in rhythm mode, rendered at 44,100 Hz.
	/// </summary>
	public class YM2413
	{
		/// <summary>
		/// The chip's built-in instruments 1-15, then its bass drum, hi-hat/snare and tom/cymbal
		/// patches, each in the layout of the user instrument's registers 0x00-0x07.
		/// </summary>
		private static readonly byte[][] Patches =
		{
			null,
			new byte[] { 0x61, 0x61, 0x1E, 0x17, 0xF0, 0x7F, 0x00, 0x17 },
			new byte[] { 0x13, 0x41, 0x17, 0x0E, 0xFF, 0xFF, 0x23, 0x13 },
			new byte[] { 0x23, 0x01, 0x9A, 0x04, 0xA3, 0xF4, 0xF0, 0x23 },
			new byte[] { 0x11, 0x61, 0x0E, 0x07, 0xFA, 0x64, 0x70, 0x17 },
			new byte[] { 0x32, 0x21, 0x1E, 0x06, 0xE1, 0x76, 0x01, 0x28 },
			new byte[] { 0x21, 0x22, 0x16, 0x05, 0xF0, 0x71, 0x00, 0x18 },
			new byte[] { 0x21, 0x61, 0x1D, 0x07, 0x82, 0x81, 0x11, 0x07 },
			new byte[] { 0x23, 0x21, 0x2D, 0x16, 0x90, 0x90, 0x00, 0x07 },
			new byte[] { 0x21, 0x21, 0x1B, 0x06, 0x64, 0x65, 0x10, 0x17 },
			new byte[] { 0x21, 0x21, 0x0B, 0x1A, 0x85, 0xA0, 0x70, 0x07 },
			new byte[] { 0x23, 0x01, 0x83, 0x10, 0xFF, 0xB4, 0x10, 0xF4 },
			new byte[] { 0x97, 0xC1, 0x20, 0x07, 0xFF, 0xF4, 0x22, 0x22 },
			new byte[] { 0x61, 0x00, 0x0C, 0x05, 0xC2, 0xF6, 0x40, 0x44 },
			new byte[] { 0x01, 0x01, 0x56, 0x03, 0x94, 0xC2, 0x03, 0x12 },
			new byte[] { 0x21, 0x01, 0x89, 0x03, 0xF1, 0xE4, 0xF0, 0x23 },
			new byte[] { 0x07, 0x21, 0x14, 0x00, 0xEE, 0xF8, 0xFF, 0xF8 },
			new byte[] { 0x01, 0x31, 0x00, 0x00, 0xF8, 0xF7, 0xF8, 0xF7 },
			new byte[] { 0x25, 0x11, 0x00, 0x00, 0xF8, 0xFA, 0xF8, 0x55 },
		};
		private const int BassDrum = 16, HiHatSnare = 17, TomCymbal = 18;
		/// <summary>The keys in register 0x0E of operators 12-17 in rhythm mode.</summary>
		private static readonly int[] DrumKeys = { 0x10, 0x10, 0x01, 0x08, 0x04, 0x02 };
		private static readonly double[] Multipliers = { 0.5, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 10, 12, 12, 15, 15 };
		/// <summary>Key scale level at block 7 by the F-number's top four bits, in dB.</summary>
		private static readonly double[] KeyScaleLevels = new double[16];
		/// <summary>The envelope's attenuation, in dB, where an operator falls silent.</summary>
		private const double Silent = 48;
		private const int Attack = 0, Decay = 1, Sustain = 2, Release = 3, Off = 4;

		private class Operator
		{
			public double Phase, Attenuation = Silent, Output, LastOutput;
			public int Stage = Off;
			public bool Keyed;
		}

		public bool Enabled = true;
		private readonly byte[] Registers = new byte[0x40];
		private readonly byte[] UserPatch = new byte[8];
		private readonly Operator[] Operators = new Operator[18];
		private double NoteFrequency;
		private double Time;
		private int Noise;

		static YM2413()
		{
			for( int i = 1; i < 16; i++ )
				KeyScaleLevels[i] = 18 + 6 * Math.Log(i, 2);
		}

		public YM2413()
		{
			Reset(0);
		}

		public void Reset(int Clock)
		{
			// F-number 1 at block 0: clock / 72 / 2^19 Hz.
			NoteFrequency = Clock / 72.0 / (1 << 19);
			Array.Clear(Registers, 0, Registers.Length);
			Array.Clear(UserPatch, 0, UserPatch.Length);
			for( int i = 0; i < Operators.Length; i++ )
				Operators[i] = new Operator();
			Time = 0;
			Noise = 1;
		}

		public void Write(int Register, int Data)
		{
			if( Register >= Registers.Length )
				return;
			Registers[Register] = (byte)Data;
			if( Register < 8 )
				UserPatch[Register] = (byte)Data;
			if( Register == 0x0E || (Register >= 0x20 && Register <= 0x28) )
				UpdateKeys();
		}

		private void UpdateKeys()
		{
			bool Rhythm = (Registers[0x0E] & 0x20) != 0;
			for( int i = 0; i < Operators.Length; i++ )
			{
				Operator Op = Operators[i];
				bool Key = (Registers[0x20 + i / 2] & 0x10) != 0 || (Rhythm && i >= 12 && (Registers[0x0E] & DrumKeys[i - 12]) != 0);
				if( Key && !Op.Keyed )
				{
					Op.Stage = Attack;
					Op.Phase = 0;
				}
				else if( !Key && Op.Keyed )
					Op.Stage = Release;
				Op.Keyed = Key;
			}
		}

		public int Render()
		{
			Time += 1 / 44100.0;
			// Tremolo is up to 4.8 dB at 3.7 Hz, vibrato 14 cents either way at 6.4 Hz.
			double Tremolo = 2.4 * (1 - Math.Cos(2 * Math.PI * 3.7 * Time));
			double Vibrato = Math.Pow(2, 14 / 1200.0 * Math.Sin(2 * Math.PI * 6.4 * Time));
			Noise = (Noise >> 1) | (((Noise ^ (Noise >> 9)) & 1) << 22);
			bool Rhythm = (Registers[0x0E] & 0x20) != 0;
			double Sum = 0;
			for( int Channel = 0; Channel < (Rhythm ? 6 : 9); Channel++ )
			{
				int Instrument = Registers[0x30 + Channel] >> 4;
				Sum += Voice(Channel, Instrument == 0 ? UserPatch : Patches[Instrument], Tremolo, Vibrato);
			}
			if( Rhythm )
				Sum += 2 * Drums(Tremolo, Vibrato);
			return Enabled ? (int)(Sum * 4096) : 0;
		}

		// A melody channel (or the bass drum): the modulator, fed back into itself, shifts the
		// carrier's phase.
		private double Voice(int Channel, byte[] Patch, double Tremolo, double Vibrato)
		{
			Operator Modulator = Operators[Channel * 2], Carrier = Operators[Channel * 2 + 1];
			double ModulatorLevel = Advance(Channel * 2, Patch, 0, (Patch[2] & 0x3F) * 0.75, Tremolo, Vibrato);
			double CarrierLevel = Advance(Channel * 2 + 1, Patch, 1, (Registers[0x30 + Channel] & 0x0F) * 3, Tremolo, Vibrato);
			// Feedback 1-7 shifts by pi/16 .. 4 pi (1/32 .. 2 cycles) at full scale.
			int Feedback = Patch[3] & 7;
			double Shift = Feedback == 0 ? 0 : (Modulator.Output + Modulator.LastOutput) / 2 * Math.Pow(2, Feedback - 6);
			Modulator.LastOutput = Modulator.Output;
			Modulator.Output = Wave(Modulator.Phase + Shift, (Patch[3] & 0x08) != 0) * ModulatorLevel;
			// A full-scale modulator shifts the carrier by 8 pi.
			Carrier.Output = Wave(Carrier.Phase + 4 * Modulator.Output, (Patch[3] & 0x10) != 0) * CarrierLevel;
			return Carrier.Output;
		}

		// Channels 6-8 in rhythm mode. The hi-hat and cymbal ring with a metallic square made of the
		// hi-hat's and cymbal's phases; hi-hat, snare and cymbal are broken up by noise.
		private double Drums(double Tremolo, double Vibrato)
		{
			double Sum = Voice(6, Patches[BassDrum], Tremolo, Vibrato);
			double HiHat = Advance(14, Patches[HiHatSnare], 0, (Registers[0x37] >> 4) * 3, Tremolo, Vibrato);
			double Snare = Advance(15, Patches[HiHatSnare], 1, (Registers[0x37] & 0x0F) * 3, Tremolo, Vibrato);
			double Tom = Advance(16, Patches[TomCymbal], 0, (Registers[0x38] >> 4) * 3, Tremolo, Vibrato);
			double Cymbal = Advance(17, Patches[TomCymbal], 1, (Registers[0x38] & 0x0F) * 3, Tremolo, Vibrato);
			bool NoiseBit = (Noise & 1) != 0;
			bool Metal = (Operators[14].Phase < 0.5) ^ (Operators[17].Phase < 0.5);
			Sum += HiHat * (Metal ^ NoiseBit ? 1 : -1);
			Sum += Snare * ((Operators[15].Phase < 0.5) ^ NoiseBit ? 1 : -1);
			Sum += Tom * Wave(Operators[16].Phase, false);
			Sum += Cymbal * (Metal ? 1 : -1) * (NoiseBit ? 1 : 0.5);
			return Sum;
		}

		private static double Wave(double Phase, bool HalfWave)
		{
			double Level = Math.Sin(2 * Math.PI * Phase);
			return HalfWave && Level < 0 ? 0 : Level;
		}

		// Moves an operator's envelope and phase on by one sample and returns its level, 1 at full
		// strength. Slot 0 is the modulator's half of the patch, 1 the carrier's; TotalLevel is its
		// total level or volume in dB.
		private double Advance(int Index, byte[] Patch, int Slot, double TotalLevel, double Tremolo, double Vibrato)
		{
			Operator Op = Operators[Index];
			if( Op.Stage == Off )
				return 0;
			int Channel = Index / 2;
			int Flags = Patch[Slot];
			int Fnumber = Registers[0x10 + Channel] | (Registers[0x20 + Channel] & 1) << 8;
			int Block = (Registers[0x20 + Channel] >> 1) & 7;
			// Key scale rate: higher notes run their envelopes faster, fully or by a quarter.
			int KeyScale = ((Block << 1) | (Fnumber >> 8)) >> ((Flags & 0x10) != 0 ? 0 : 2);
			int ReleaseRate = Patch[6 + Slot] & 0x0F;
			switch( Op.Stage )
			{
				case Attack:
					Op.Attenuation -= Op.Attenuation * AttackStep(Patch[4 + Slot] >> 4, KeyScale);
					if( Op.Attenuation < 0.1 )
					{
						Op.Attenuation = 0;
						Op.Stage = Decay;
					}
					break;
				case Decay:
					Op.Attenuation += DecayStep(Patch[4 + Slot] & 0x0F, KeyScale);
					if( Op.Attenuation >= (Patch[6 + Slot] >> 4) * 3 )
						Op.Stage = Sustain;
					break;
				case Sustain:
					// A percussive tone (EG type clear) fades on at its release rate while held.
					if( (Flags & 0x20) == 0 )
						Op.Attenuation += DecayStep(ReleaseRate, KeyScale);
					break;
				case Release:
					// The channel's sustain bit slows the release to rate 5.
					Op.Attenuation += DecayStep((Registers[0x20 + Channel] & 0x20) != 0 ? 5 : ReleaseRate, KeyScale);
					break;
			}
			if( Op.Attenuation >= Silent && Op.Stage != Attack )
			{
				Op.Attenuation = Silent;
				Op.Stage = Off;
				return 0;
			}
			Op.Phase += NoteFrequency * (Fnumber << Block) * Multipliers[Flags & 0x0F] * ((Flags & 0x40) != 0 ? Vibrato : 1) / 44100;
			Op.Phase -= Math.Floor(Op.Phase);
			// Key scale level falls 6 dB a block below 7 and is a quarter, half or all of that.
			int KeyScaleLevel = (Slot == 0 ? Patch[2] : Patch[3]) >> 6;
			double KeyScaleAttenuation = KeyScaleLevel == 0 ? 0 : Math.Max(0, KeyScaleLevels[Fnumber >> 5] - 6 * (7 - Block)) / (1 << (3 - KeyScaleLevel));
			double Attenuation = Op.Attenuation + TotalLevel + KeyScaleAttenuation + ((Flags & 0x80) != 0 ? Tremolo : 0);
			return Math.Pow(10, -Attenuation / 20);
		}

		// Rates double every four steps, counting the key scale. At rate 1 the attack takes 2.8 s
		// from silence, closing in by a share of what is left (6.2 time constants take 48 dB to
		// 0.1 dB), and a decay 19.6 s from 0 to 48 dB; rate 15 attacks at once.
		private static double AttackStep(int Rate, int KeyScale)
		{
			if( Rate == 0 )
				return 0;
			if( Rate == 15 )
				return 1;
			return 6.2 / (2.826 * 44100) * Math.Pow(2, (Math.Min(63, Rate * 4 + KeyScale) - 4) / 4.0);
		}

		private static double DecayStep(int Rate, int KeyScale)
		{
			if( Rate == 0 )
				return 0;
			return Silent / (19.64 * 44100) * Math.Pow(2, (Math.Min(63, Rate * 4 + KeyScale) - 4) / 4.0);
		}
	}
}
