using System;
using System.Runtime.InteropServices;

namespace ObreTix.Audio
{
	/// <summary>
	/// The set of parameters that defines the format of waveform-audio data (WAVEFORMATEX).
	/// </summary>
	[CLSCompliant(true)]
	[StructLayout(LayoutKind.Sequential, Pack = 2)]
	public struct WaveFormat
	{
		/// <summary>Format tag, e.g. 1 for PCM, 85 for MPEG Layer-3.</summary>
		public short wFormatTag;
		/// <summary>Number of channels.</summary>
		public short nChannels;
		/// <summary>Sample rate in hertz.</summary>
		public int nSamplesPerSec;
		/// <summary>Average data rate in bytes per second.</summary>
		public int nAvgBytesPerSec;
		/// <summary>Block alignment in bytes.</summary>
		public short nBlockAlign;
		/// <summary>Bits per sample.</summary>
		public short wBitsPerSample;
		/// <summary>Size in bytes of the extra format information that follows.</summary>
		public short cbSize;
	}
}
