using System;

namespace ObreTix.Audio
{
	/// <summary>
	/// Error reported by a mixer function; the mixer errors share the system error texts of the
	/// waveform-audio output functions.
	/// </summary>
	[Serializable()]
	public class MixerException : WaveOutException
	{
		public MixerException(int errorCode) : base(errorCode)
		{
		}
	}
}
