/*
 * Drives the SN76489 and YM2413 emulators directly, with no file or sound device, and checks
 * pitch, volume, stereo masking, muting, key-off and rhythm from the samples they render. Each
 * test builds a fresh chip through NewPsg or NewFm, and pitch is judged by counting rising zero
 * crossings over 44,100 samples, which gives a frequency in Hz.
 */
using System;
using System.Linq;
using Xunit;

namespace VGM_Player.Tests
{
	public class ChipTests
	{
		private const int Clock = 3579545;

		private static int[] RenderPsg(SN76489 Psg, int Samples, bool Right = false)
		{
			int[] Output = new int[Samples];
			for( int i = 0; i < Samples; i++ )
			{
				int L, R;
				Psg.Render(out L, out R);
				Output[i] = Right ? R : L;
			}
			return Output;
		}

		// Rising edges in a second of output.
		private static int Rises(int[] Output)
		{
			// Counts indices where the previous sample is at or below zero and this one is above,
			// so a 440 Hz wave gives about 440.
			return Enumerable.Range(1, Output.Length - 1).Count(i => Output[i - 1] <= 0 && Output[i] > 0);
		}

		private static SN76489 NewPsg(params int[] Writes)
		{
			SN76489 Psg = new SN76489();
			// 0x0009 and 16 match the PsgFeedback and PsgShiftWidth that VgmFileTests expects as a
			// file's defaults.
			Psg.Reset(Clock, 0x0009, 16);
			Psg.AverageOverSample = false;
			foreach( int Data in Writes )
				Psg.Write(Data);
			return Psg;
		}

		/// <summary>
		/// The ranges allow a crossing either way for where the phase falls in the second; 3579545
		/// / 16 / 32 / 16 is about 437.
		/// </summary>
		[Fact]
		public void PsgToneAndPeriodicNoiseFollowTheirPeriods()
		{
			// Period 254: 3579545 / (32 x 254) = 440 Hz.
			Assert.InRange(Rises(RenderPsg(NewPsg(0x8E, 0x0F, 0x90), 44100)), 439, 441);
			// Periodic noise at 0x10 steps shifts at 3579545 / 16 / 32 Hz and repeats every 16 shifts.
			Assert.InRange(Rises(RenderPsg(NewPsg(0xE0, 0xF0), 44100)), 436, 438);
		}

		[Fact]
		public void PsgVolumeFallsTwoDecibelsAStep()
		{
			int Full = RenderPsg(NewPsg(0x8E, 0x0F, 0x90), 1000).Max();
			int Lower = RenderPsg(NewPsg(0x8E, 0x0F, 0x91), 1000).Max();
			// Two decibels down is 10^(-2/20), about 0.794 of the peak; attenuation 0x9F, step
			// fifteen, must give exact silence.
			Assert.InRange(Lower / (double)Full, 0.78, 0.81);
			Assert.All(RenderPsg(NewPsg(0x8E, 0x0F, 0x9F), 1000), Sample => Assert.Equal(0, Sample));
		}

		[Fact]
		public void PsgStereoMaskAndMutingSilenceWhatTheySay()
		{
			// One chip carries its state through every step, so channel 0 is enabled again before
			// Enabled is cleared and the last check tests Enabled alone.
			SN76489 Psg = NewPsg(0x8E, 0x0F, 0x90);
			Psg.StereoWrite(0x10);
			Assert.NotEqual(0, RenderPsg(Psg, 100).Max());
			Assert.Equal(0, RenderPsg(Psg, 100, Right: true).Max());
			Psg.GameGearStereo = false;
			Assert.NotEqual(0, RenderPsg(Psg, 100, Right: true).Max());
			Psg.ChannelEnabled[0] = false;
			Assert.Equal(0, RenderPsg(Psg, 100).Max());
			Psg.ChannelEnabled[0] = true;
			Psg.Enabled = false;
			Assert.Equal(0, RenderPsg(Psg, 100).Max());
		}

		private static int[] RenderFm(YM2413 Fm, int Samples)
		{
			return Enumerable.Range(0, Samples).Select(i => Fm.Render()).ToArray();
		}

		// A user instrument of a plain sine: the modulator at its lowest level, both at multiplier 1,
		// instant attack, no decay, sustained; the carrier releases at rate 15.
		private static YM2413 NewFm(int Fnumber, int Block)
		{
			YM2413 Fm = new YM2413();
			Fm.Reset(Clock);
			int[] Patch = { 0x21, 0x21, 0x3F, 0x00, 0xF0, 0xF0, 0x0F, 0x0F };
			for( int i = 0; i < 8; i++ )
				Fm.Write(i, Patch[i]);
			// 290 needs nine bits: 34 goes in register 0x10, and its top bit, 1, joins block 4 and
			// 0x10 in register 0x20 as 0x19.
			Fm.Write(0x10, Fnumber & 0xFF);
			Fm.Write(0x30, 0x00);
			Fm.Write(0x20, 0x10 | Block << 1 | Fnumber >> 8);
			return Fm;
		}

		[Fact]
		public void FmPitchFollowsFnumberAndBlock()
		{
			// 290 x 3579545 / 72 / 2^(19 - 4) = 440 Hz; a block higher is an octave up.
			Assert.InRange(Rises(RenderFm(NewFm(290, 4), 44100)), 439, 441);
			Assert.InRange(Rises(RenderFm(NewFm(290, 5), 44100)), 879, 881);
		}

		[Fact]
		public void FmKeyOffEndsTheNoteUnlessTheSustainBitSlowsIt()
		{
			YM2413 Fm = NewFm(290, 4);
			RenderFm(Fm, 4410);
			// 0x09 keeps the block and the top bit but drops 0x10, and the first 2205 samples (50
			// ms) after it are left for the release; the second note's 0x29 adds 0x20, the sustain
			// bit.
			Fm.Write(0x20, 0x09);
			Assert.All(RenderFm(Fm, 4410).Skip(2205), Sample => Assert.Equal(0, Sample));
			Fm = NewFm(290, 4);
			RenderFm(Fm, 4410);
			Fm.Write(0x20, 0x29);
			Assert.NotEqual(0, RenderFm(Fm, 4410).Skip(2205).Max());
		}

		[Fact]
		public void RhythmBassDrumSoundsWhenKeyed()
		{
			YM2413 Fm = new YM2413();
			Fm.Reset(Clock);
			Fm.Write(0x16, 0x20);
			Fm.Write(0x26, 0x05);
			Fm.Write(0x0E, 0x20);
			Assert.Equal(0, RenderFm(Fm, 2000).Max());
			// Adding 0x10 to the 0x20 already written keys the bass drum; 0x20 alone leaves the
			// output silent.
			Fm.Write(0x0E, 0x30);
			Assert.NotEqual(0, RenderFm(Fm, 2000).Max());
			Fm.Enabled = false;
			Assert.Equal(0, RenderFm(Fm, 2000).Max());
		}
	}
}
