using System;

namespace VGM_Player
{
	/// <summary>
	/// The SN76489 PSG: three square-wave tone channels and a noise channel, rendered at 44,100 Hz.
	/// </summary>
	public class SN76489
	{
		public bool Enabled = true, GameGearStereo = true, AverageOverSample = true;
		public readonly bool[] ChannelEnabled = { true, true, true, true };

		/// <summary>Output level of each attenuation: 2 dB a step, 15 silent.</summary>
		private static readonly int[] Volumes = new int[16];
		/// <summary>Tone (or noise) then volume of each channel, as the latch byte numbers them.</summary>
		private readonly int[] Registers = new int[8];
		/// <summary>Counter steps (clock/16) left before each channel's output flips.</summary>
		private readonly double[] Counters = new double[4];
		private readonly int[] Outputs = { 1, 1, 1, 1 };
		private int Latched, StereoMask;
		private double StepsPerSample;
		private int ShiftRegister, Feedback, ShiftWidth;

		static SN76489()
		{
			for( int i = 0; i < 15; i++ )
				Volumes[i] = (int)(4096 * Math.Pow(10, -2.0 * i / 20));
		}

		public void Reset(int Clock, int Feedback, int ShiftWidth)
		{
			StepsPerSample = Clock / 16.0 / 44100;
			this.Feedback = Feedback;
			this.ShiftWidth = ShiftWidth;
			for( int i = 0; i < 8; i++ )
				Registers[i] = (i & 1) != 0 ? 15 : 0;
			Array.Clear(Counters, 0, 4);
			Latched = 0;
			StereoMask = 0xFF;
			ShiftRegister = 1 << (ShiftWidth - 1);
		}

		public void Write(int Data)
		{
			if( (Data & 0x80) != 0 )
			{
				// Bits 6-5 choose the channel and bit 4 its volume; the low 4 bits are set.
				Latched = (Data >> 4) & 7;
				Registers[Latched] = (Registers[Latched] & 0x3F0) | (Data & 0x0F);
			}
			else if( Latched < 6 && (Latched & 1) == 0 )
				Registers[Latched] = (Registers[Latched] & 0x0F) | ((Data & 0x3F) << 4);
			else
				Registers[Latched] = Data & 0x0F;
			if( Latched == 6 )
				ShiftRegister = 1 << (ShiftWidth - 1);
		}

		/// <summary>The Game Gear's stereo byte: bits 4-7 put channels 0-3 left, bits 0-3 right.</summary>
		public void StereoWrite(int Data)
		{
			StereoMask = Data;
		}

		public void Render(out int Left, out int Right)
		{
			Left = Right = 0;
			for( int Channel = 0; Channel < 4; Channel++ )
			{
				// Muted channels run on, so they are in step when they are heard again.
				double Level = Step(Channel);
				if( !Enabled || !ChannelEnabled[Channel] )
					continue;
				int Amplitude = (int)(Level * Volumes[Registers[Channel * 2 + 1]]);
				if( !GameGearStereo || (StereoMask & (0x10 << Channel)) != 0 )
					Left += Amplitude;
				if( !GameGearStereo || (StereoMask & (0x01 << Channel)) != 0 )
					Right += Amplitude;
			}
		}

		// Runs a channel's counter over one output sample and returns its level: the average over
		// the sample where AverageOverSample is on, else the level at the sample's end.
		private double Step(int Channel)
		{
			double Remaining = StepsPerSample, Sum = 0;
			while( Counters[Channel] <= Remaining )
			{
				Sum += Counters[Channel] * Level(Channel);
				Remaining -= Counters[Channel];
				Counters[Channel] = Period(Channel);
				Outputs[Channel] = -Outputs[Channel];
				if( Channel == 3 && Outputs[3] > 0 )
					Shift();
			}
			Counters[Channel] -= Remaining;
			Sum += Remaining * Level(Channel);
			return AverageOverSample && StepsPerSample > 0 ? Sum / StepsPerSample : Level(Channel);
		}

		private int Period(int Channel)
		{
			if( Channel == 3 )
			{
				// Noise shifts at 0x10, 0x20 or 0x40 steps, or at channel 2's period.
				int Rate = Registers[6] & 3;
				return Rate == 3 ? Period(2) : 0x10 << Rate;
			}
			return Math.Max(1, Registers[Channel * 2]);
		}

		private int Level(int Channel)
		{
			if( Channel == 3 )
				return (ShiftRegister & 1) != 0 ? 1 : -1;
			return Outputs[Channel];
		}

		// White noise feeds back the parity of the tapped bits, periodic noise the bit shifted out.
		private void Shift()
		{
			int Bit = ShiftRegister & 1;
			if( (Registers[6] & 4) != 0 )
			{
				int Tapped = ShiftRegister & Feedback;
				for( Bit = 0; Tapped != 0; Tapped >>= 1 )
					Bit ^= Tapped & 1;
			}
			ShiftRegister = (ShiftRegister >> 1) | (Bit << (ShiftWidth - 1));
		}
	}
}
