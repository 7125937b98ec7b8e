using System;

namespace ObreTix.Audio
{
	/// <summary>
	/// Base exception of the audio classes.
	/// </summary>
	[Serializable]
	public class AudioException : Exception
	{
		/// <summary>
		/// Creates an AudioException.
		/// </summary>
		public AudioException()
		{
		}

		/// <summary>
		/// Creates an AudioException with a message.
		/// </summary>
		/// <param name="message">Exception message.</param>
		public AudioException(string message) : base(message)
		{
		}
	}
}
