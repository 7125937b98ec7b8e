using System;
using System.IO;
using System.Text;

namespace ObreTix.Audio
{
	/// <summary>
	/// Represents the base class for Audio writing.
	/// </summary>
	[CLSCompliant(true)]
	public abstract class AudioWriter : BinaryWriter, IAudioWriter
	{
		#region IAudioWriter Members

		/// <summary>
		/// Writer byts from buffer.
		/// </summary>
		/// <param name="buffer"></param>
		/// <remarks>Writes byte[] rightly, in wave's format
		/// depending on isStereo and is16Bit variables.
		/// It returns false and do nothing, if buffer
		/// length is not divided by needed size.</remarks>
		public abstract void WriteData(byte[] buffer);

		/// <summary>
		/// Writes data to stream and restore position.
		/// </summary>
		/// <param name="buffer">Byte buffer for writing.</param>
		/// <param name="position">Stream position.</param>
		/// <returns>Stream position before method call.</returns>
		public abstract long WriteData(byte[] buffer, long position);
		#endregion

		#region Methods
		/// <summary>
		/// Open output stream.
		/// </summary>
		/// <param name="output">Output stream.</param>
		public AudioWriter(Stream output):base(output,Encoding.ASCII){}
		#endregion
	}
}
