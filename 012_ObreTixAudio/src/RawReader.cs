/*
 * Reads headerless audio bytes from a stream whose format the caller supplies. The format pointer
 * is stored as it is and returned by ReadFormat, and durations and second-based offsets come from
 * its average byte rate. Every read ends in ReadDataInBytes(skip, read), which seeks from the
 * start of the stream and reads the requested count.
 */
using System;
using System.IO;

namespace ObreTix.Audio
{
	/// <summary>
	/// Stream reader for pcm data.
	/// </summary>
	[CLSCompliant(true)]
	public class RawReader : AudioReader
	{
		/// <summary>
		/// Supplied by the caller; this class never frees it.
		/// </summary>
		IntPtr _format;

		/// <summary>
		/// Opens Reader and reads WavHeader from input stream.
		/// </summary>
		/// <param name="input">Input stream.</param>
		/// <param name="format">Pointer to format.</param>
		public RawReader(Stream input, IntPtr format):base(input)
		{
			_format = format;
		}


		/// <summary>
		/// Reads audio format.
		/// </summary>
		/// <returns>Pointer to audio format.</returns>
		public override IntPtr ReadFormat()
		{
			return _format;
		}
		
		/// <summary>
		/// Reads sample data in bytes.
		/// </summary>
		/// <returns>Buffer with samples in bytes.</returns>
		public override byte[] ReadData()
		{
			return ReadDataInBytes(0);
		}
		
		/// <summary>
		/// Gets data duration in millisecond.
		/// </summary>
		/// <returns>Duration data in millisecond.</returns>
		public override int GetDurationInMS()
		{
			// Length of the whole stream in milliseconds, e.g. 88200 bytes at 44100 bytes per
			// second gives 2000; the long keeps the multiplication from overflowing int.
			WaveFormat wf = AudioCompressionManager.GetWaveFormat(_format);
			int byteCount = GetLengthInBytes();
			long msDuration = ((long)byteCount * 1000 / wf.nAvgBytesPerSec);
			return (int)msDuration;
		}
		
		/// <summary>
		/// Gets data length in bytes.
		/// </summary>
		/// <returns>Data length in bytes.</returns>
		public override int GetLengthInBytes()
		{
			// The whole stream counts as audio data, and its length is narrowed to int.
			return (int)BaseStream.Length;
		}

		/// <summary>
		/// Reads sample data in bytes to skip.
		/// </summary>
		/// <param name="skipSeconds">Seconds to skip.</param>
		/// <returns>Buffer with keeped samples in bytes.</returns>
		public override byte[] ReadData(int skipSeconds)
		{
			WaveFormat wf = AudioCompressionManager.GetWaveFormat(_format);
			int skipBytes = AudioCompressionManager.Seconds2Bytes(wf, skipSeconds);
			return ReadDataInBytes(skipBytes);
		}

		/// <summary>
		/// Reads sample data in bytes to skip.
		/// </summary>
		/// <param name="skipBytes">Bytes to skip.</param>
		/// <returns>Buffer with keeped samples in bytes.</returns>
		public override byte[] ReadDataInBytes(int skipBytes)
		{
			// Reads from skipBytes to the end, e.g. skipping 1000 of 5000 bytes reads 4000.
			int dataLength = GetLengthInBytes();
			int readBytes = dataLength - skipBytes; 
			return ReadDataInBytes(skipBytes, readBytes);
		}
		
		/// <summary>
		/// Reads sample data in bytes to skip.
		/// </summary>
		/// <param name="skipSeconds">Seconds to skip.</param>
		/// <param name="readSeconds">Seconds to read.</param>
		/// <returns>Buffer with keeped samples in bytes.</returns>
		public override byte[] ReadData(int skipSeconds, int readSeconds)
		{
			WaveFormat wf = AudioCompressionManager.GetWaveFormat(_format);
			int skipBytes = AudioCompressionManager.Seconds2Bytes(wf, skipSeconds);
			int readBytes = AudioCompressionManager.Seconds2Bytes(wf, readSeconds);
			return ReadDataInBytes(skipBytes, readBytes);
		}
		
		/// <summary>
		/// Reads sample data in bytes to skip.
		/// </summary>
		/// <param name="skipBytes">Bytes to skip.</param>
		/// <param name="readBytes">Bytes to read.</param>
		/// <returns>Buffer with keeped samples in bytes.</returns>
		public override byte[] ReadDataInBytes(int skipBytes, int readBytes)
		{
			// Seeks from the start on every call, so results don't depend on the current position;
			// ReadBytes returns fewer bytes when the stream ends first.
			BaseStream.Seek(skipBytes, SeekOrigin.Begin);
			return ReadBytes(readBytes);
		}
	}
}
