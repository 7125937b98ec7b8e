using System;

namespace ObreTix.Audio
{
	/// <summary>
	/// Data of the PlayerEx Done event: the buffer just played and whether playback has ended.
	/// </summary>
	[CLSCompliant(true)]
	public class DoneEventArgs : EventArgs
	{
		private byte[] _data;
		private bool _isEndPlaying;

		/// <summary>
		/// Creates DoneEventArgs.
		/// </summary>
		/// <param name="data">The buffer just played.</param>
		/// <param name="isEndPlaying">True when nothing is left to play.</param>
		public DoneEventArgs(byte[] data, bool isEndPlaying)
		{
			_data = data;
			_isEndPlaying = isEndPlaying;
		}

		/// <summary>
		/// Gets the buffer just played.
		/// </summary>
		public byte[] Data
		{
			get { return _data; }
		}

		/// <summary>
		/// Gets true when nothing is left to play.
		/// </summary>
		public bool IsEndPlaying
		{
			get { return _isEndPlaying; }
		}
	}
}
