using System;

namespace ObreTix.Audio
{
	/// <summary>
	/// Class for keeping audio data
	/// </summary>
  [CLSCompliant(true)]
  public class DataEventArgs: EventArgs
	{
		/// <summary>
		/// Gets audo data.
		/// </summary>
		private byte[] _data;
		/// <summary>
		/// Gets audio data.
		/// </summary>
		public byte[] Data
		{
			get
			{
				return _data;
			}
		}
		/// <summary>
		/// Class construtor.
		/// </summary>
		/// <param name="buffer">Audio data.</param>
	  public DataEventArgs(byte[] buffer)
		{
			_data = buffer;
		}
		
	}
}
