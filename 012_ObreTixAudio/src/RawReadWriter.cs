/*
 * Combines reading and writing of raw audio on one stream. Reading is inherited from RawReader,
 * and writes go to a RawWriter built on the same stream, so both share its position.
 */
using System;
using System.IO;

namespace ObreTix.Audio
{
	/// <summary>
	/// Writer of raw pcm data, that implements IAudioReadWriter.
	/// </summary>
	public class RawReadWriter : RawReader, IAudioReadWriter
	{
		private RawWriter rw;

		/// <summary>
		/// Receives data stream.
		/// </summary>
		/// <param name="input">Input data stream.</param>
		/// <param name="format">Format.</param>
		public RawReadWriter(Stream input, IntPtr format) : base(input,format)
		{
			// The writer wraps the same stream the reader was built on.
			rw = new RawWriter(input);
		}
		
		/// <summary>
		/// Close underlaying source.
		/// </summary>
		public override void Close()
		{
			// Closes the reader first, then the writer.
			base.Close();
			rw.Close();
		}

		#region Implements IAudioReadWriter

		/// <summary>
		/// Writer byts from buffer.
		/// </summary>
		/// <param name="buffer">Byte buffer for writing.</param>
		public void WriteData(byte[] buffer)
		{
			rw.WriteData(buffer);
		}

		/// <summary>
		/// Writes data to stream and restore position.
		/// </summary>
		/// <param name="buffer">Byte buffer for writing.</param>
		/// <param name="position">Stream position.</param>
		/// <returns>Stream position before method call.</returns>
		public long WriteData(byte[] buffer, long position)
		{
			return rw.WriteData(buffer, position);
		}
		#endregion
	}
}
