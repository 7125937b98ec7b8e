/*
 * Reads audio from a stream: AudioReader is the shared BinaryReader base, AviReader pulls the
 * audio stream out of AVI data through the Windows AVIFile API, WaveReader parses RIFF/WAVE chunks
 * by scanning bytes, and WaveReadWriter pairs a WaveReader with a WaveWriter on the same stream.
 * Each reader keeps the parsed format in unmanaged memory and hands out that pointer, which
 * AudioCompressionManager turns into WaveFormat values or byte counts. Most WaveReader methods
 * reposition the stream themselves, so callers need not restore the position between calls.
 */
namespace ObreTix.Audio
{
	using System;
	using System.IO;
	using System.Text;
	using System.Runtime.InteropServices;

	[CLSCompliant(true)]
	public abstract class AudioReader : BinaryReader, IAudioReader
	{
		public abstract IntPtr ReadFormat();
		public abstract byte[] ReadData();
		public abstract int GetDurationInMS();
		public abstract int GetLengthInBytes();
		public abstract byte[] ReadData(int skipSeconds);
		public abstract byte[] ReadDataInBytes(int skipBytes);
		public abstract byte[] ReadData(int skipSeconds, int readSeconds);
		public abstract byte[] ReadDataInBytes(int skipBytes, int readBytes);

		/// <summary>
		/// Passes ASCII to BinaryReader, so any string reads through the base decode one byte per
		/// character.
		/// </summary>
		public AudioReader(Stream input)
			: base(input, Encoding.ASCII)
		{
		}
		/// <summary>
		/// Conversion depends on the concrete reader's format; for an AviReader without audio the
		/// format pointer is IntPtr.Zero.
		/// </summary>
		public virtual int Milliseconds2Bytes(int milliseconds)
		{
			IntPtr format = ReadFormat();
			return AudioCompressionManager.Milliseconds2Bytes(format, milliseconds);
		}
	}

	[CLSCompliant(true)]
	public class AviReader : AudioReader
	{
		/// <summary>
		/// Kept in a field so the delegate handed to native MMIO is not garbage-collected while the
		/// IO procedure stays installed.
		/// </summary>
		MmioHelper.MMIOProc iop;
		int haviFile;
		IntPtr aviStream;
		IntPtr waveFormat;
		bool _hasAudio;

		public AviReader(Stream input)
			: base(input)
		{
			iop = new MmioHelper.MMIOProc(IOProc);
			// Installs IOProc for this four-character code, so MMIO sends opens of files with that
			// extension to it instead of the file system.
			MmioHelper.mmioInstallIOProc(MmioHelper.mmioStringToFOURCC("MEY ", 16), iop, MmioHelper.MMIO_INSTALLPROC);

			WinApi.AVIFileInit();
			// The name ends with the installed code and '+', which is how MMIO routes the open to
			// IOProc; every read then comes from BaseStream, not from a file of this name.
			string fn = "test.MEY+";
			int hr = WinApi.AVIFileOpen(ref haviFile, fn, 0, 0);
			if(hr != 0)
			{
				throw new AviReaderException("Can not open AVI stream");
			}


			hr = WinApi.AVIFileGetStream(haviFile, out aviStream, WinApi.streamtypeAUDIO, 0);
			// A file with no audio stream is not an error; every read method checks this flag and
			// returns empty or zero results.
			this._hasAudio = hr == 0;
		}

		/// <summary>
		/// Serves MMIO requests from BaseStream, keeping the current position in lDiskOffset of the
		/// MMIOINFO that MMIO passes in.
		/// </summary>
		private int IOProc(ref MmioHelper.MMIOINFO lpMMIOInfo, int uMessage, int lParam1, int lParam2)
		{
			int size = Marshal.SizeOf(lpMMIOInfo);

			switch(uMessage)
			{
				case 3: // open
					lpMMIOInfo.lDiskOffset = 0;
					return 0;
				case 4: // close
					return 0;
				case 0: // read
					byte[] buff = new byte[lParam2];
					BaseStream.Position = lpMMIOInfo.lDiskOffset;
					int read = BaseStream.Read(buff, 0, lParam2);
					// Copies only the bytes actually read, so a short read near the end of the
					// stream reports fewer bytes than requested.
					Marshal.Copy(buff, 0, new IntPtr(lParam1), read);

					lpMMIOInfo.lDiskOffset += read;
					return read;
				case 2: // seek
					// The origin follows the C seek convention: 0 from start, 1 from current, 2
					// from end; any other origin leaves the offset unchanged.
					switch(lParam2)
					{
						case 0:
							lpMMIOInfo.lDiskOffset = lParam1;
							break;
						case 1:
							lpMMIOInfo.lDiskOffset = lpMMIOInfo.lDiskOffset +lParam1;
							break;
						case 2:
							lpMMIOInfo.lDiskOffset = (int)BaseStream.Length + lParam1;
							break;
					}
					return lpMMIOInfo.lDiskOffset;
				default:
					return -1;
			}
		}

		public bool HasAudio
		{
			get { return _hasAudio; }
		}

		public override IntPtr ReadFormat()
		{
			if(!_hasAudio)
			{
				return IntPtr.Zero;
			}
			if(waveFormat != IntPtr.Zero)
			{
				return waveFormat;
			}
			// The buffer is sized to the largest supported format, and the pointer is cached so
			// later calls reuse the same memory.
			int size = Helper.MaxSizeFormat;
			waveFormat = Marshal.AllocHGlobal(size);

			WinApi.AVIStreamReadFormat(aviStream, 0, waveFormat, ref size);

			return waveFormat;
		}

		public override byte[] ReadData()
		{
			return ReadDataInBytes(0, GetLengthInBytes());
		}

		public override byte[] ReadData(int skipSeconds)
		{
			// AVIFile works in samples, so seconds become milliseconds and then a sample index,
			// and the index is scaled back to bytes.
			int skipSample = WinApi.AVIStreamTimeToSample(aviStream, skipSeconds * 1000);
			return ReadDataInBytes(skipSample * GetSampleSize());
		}

		public override byte[] ReadData(int skipSeconds, int readSeconds)
		{
			int skipSample = WinApi.AVIStreamTimeToSample(aviStream, skipSeconds * 1000);
			int readSamples = WinApi.AVIStreamTimeToSample(aviStream, readSeconds * 1000);
			int sampleSize = GetSampleSize();
			return ReadDataInBytes(skipSample * sampleSize, readSamples * sampleSize);
		}

		public override byte[] ReadDataInBytes(int skipBytes)
		{
			// Requests the whole stream length after the skip; AVIStreamRead reports how many
			// bytes it actually filled.
			int length = GetLengthInBytes();
			return ReadDataInBytes(skipBytes, length);
		}

		public override byte[] ReadDataInBytes(int skipBytes, int readBytes)
		{
			if(!_hasAudio)
			{
				return new byte[0];
			}
			int sampleSize = this.GetSampleSize();
			// Byte counts are truncated to whole samples; with 4-byte samples a skip of 10 bytes
			// starts at sample 2, byte 8.
			int skipSamples = skipBytes / sampleSize;
			int readSamples = readBytes / sampleSize;
			IntPtr mem = Marshal.AllocHGlobal(readBytes);
			try
			{
				// The result array is sized from the bytes reported as read, not from readBytes.
				int readed = this.ReadDataInSamples(skipSamples, readSamples, mem, readBytes);
				byte[] result = new byte[readed];
				Marshal.Copy(mem, result, 0, result.Length);
				return result;
			}
			finally
			{
				Marshal.FreeHGlobal(mem);
			}
		}

		private int ReadDataInSamples(int start, int lenSamples, IntPtr mem, int len)
		{
			int colRead = 0;
			int colReadSamples = 0;
			int hr = WinApi.AVIStreamRead(aviStream, start, lenSamples,
			 mem, len,
			 ref colRead, ref colReadSamples);
			if(hr != 0)
			{
				throw new AviReaderException("Can not read AVI audio stream");
			}
			return colRead;
		}

		private int GetSampleSize()
		{
			// With a null buffer AVIStreamRead reads nothing and reports in colRead the byte size
			// of one sample.
			return ReadDataInSamples(0, 1, IntPtr.Zero, 0);
		}

		public override int GetDurationInMS()
		{
			if(!_hasAudio)
			{
				return 0;
			}
			int length = GetSamplesCount();
			int dur = WinApi.AVIStreamSampleToTime(aviStream, length);
			return dur;
		}

		public override int GetLengthInBytes()
		{
			if(!_hasAudio)
			{
				return 0;
			}
			return GetSampleSize() * GetSamplesCount();
		}

		private int GetSamplesCount()
		{
			if(!_hasAudio)
			{
				return 0;
			}
			int result = WinApi.AVIStreamLength(aviStream);
			return result;
		}
		public override void Close()
		{
			WinApi.AVIFileRelease(haviFile);
			WinApi.AVIFileExit();

			MmioHelper.mmioInstallIOProc(MmioHelper.mmioStringToFOURCC("MEY ", 16), null, MmioHelper.MMIO_REMOVEPROC);
			base.Close();
		}
	}

	[CLSCompliant(true)]
	public class WaveReader : AudioReader
	{
		private IntPtr format = IntPtr.Zero;
		public WaveReader(Stream input)
			: base(input)
		{
		}

		/// <summary>
		/// Reads exactly the header's length at the current position and compares; the position
		/// advances even on a mismatch.
		/// </summary>
		private bool ReadString(string header)
		{
			byte[] _header = Encoding.ASCII.GetBytes(header);
			int length = _header.Length;
			byte[] result = new byte[length];
			base.Read(result, 0, length);
			return EqualArrays(_header, result);
		}

		private static bool EqualArrays(byte[] hdr, byte[] result)
		{
			var hdrLength = hdr.Length;
			if(hdrLength != result.Length)
			{
				return false;
			}
			for(int i = 0; i < hdrLength; i++)
			{
				if(hdr[i] != result[i])
				{
					return false;
				}
			}
			return true;
		}

		public override IntPtr ReadFormat()
		{
			if(format == IntPtr.Zero)
			{
				format = ReadFormatInternal();
			}
			return format;
		}

		/// <summary>
		/// Expects RIFF, a 4-byte size it ignores, then either "WAVEfmt " directly or a "WAVEbext"
		/// chunk after which it scans forward for "fmt ".
		/// </summary>
		private IntPtr ReadFormatInternal()
		{
			byte[] fmt1 = Encoding.ASCII.GetBytes("WAVEfmt ");
			byte[] fmt2 = Encoding.ASCII.GetBytes("WAVEbext");
			byte[] fmt3 = Encoding.ASCII.GetBytes("fmt ");

			BaseStream.Seek(0, SeekOrigin.Begin);
			bool ok = ReadString("RIFF");
			if(ok)
			{
				ReadBytes(4);


				byte[] p = ReadBytes(8);
				if(EqualArrays(p, fmt1))
				{
					return GetFormat();
				}
				else if(EqualArrays(p, fmt2))
				{
					int length = fmt3.Length;
					byte[] result = new byte[length];
					bool ok2 = SeekChunk(fmt3, length, result);
					if(ok2)
					{
						return GetFormat();
					}
					else
					{
						throw new WaveReaderException("Invalid format");
					}
				}
				else
				{
					throw new WaveReaderException("Invalid format");
				}
			}
			else
			{
				throw new WaveReaderException("Invalid header");
			}
		}

		/// <summary>
		/// The stream sits on the fmt chunk's size field; up to MaxSizeFormat bytes of the chunk
		/// body are copied into a zero-filled buffer of that size.
		/// </summary>
		private IntPtr GetFormat()
		{
			int subchunk = ReadInt32();
			if(subchunk < 0)
			{
				throw new WaveReaderException("Invalid format");
			}
			byte[] data = new byte[Helper.MaxSizeFormat];
			Read(data, 0, Math.Min(subchunk, data.Length));

			IntPtr result = Marshal.AllocHGlobal(Helper.MaxSizeFormat);
			Marshal.Copy(data, 0, result, Helper.MaxSizeFormat);
			return result;
		}

		public override int GetDurationInMS()
		{
			IntPtr pwfmt = ReadFormat();
			WaveFormat format = AudioCompressionManager.GetWaveFormat(pwfmt);

			int dataLength = this.ReadDataSize();
			// Multiplying by 1000L keeps the product in long; e.g. 176400 data bytes at 176400
			// bytes per second gives 1000 ms.
			long ms = (dataLength * 1000L) / format.nAvgBytesPerSec;
			return (int)ms;
		}

		/// <summary>
		/// Leaves the stream on the first byte of audio data when found, which ReadDataInBytes
		/// relies on before its relative seek; returns -1 if no data chunk exists.
		/// </summary>
		private int ReadDataSize()
		{
			BaseStream.Seek(0, SeekOrigin.Begin);

			string chunk = "data";
			byte[] _header = Encoding.ASCII.GetBytes(chunk);
			int length = _header.Length;
			byte[] result = new byte[length];
			bool ok = SeekChunk(_header, length, result);
			if(ok)
			{
				int dataSize = ReadInt32();
				return dataSize;
			}
			return -1;
		}

		public override int GetLengthInBytes()
		{
			return ReadDataSize();
		}

		/// <summary>
		/// Writes only the raw data bytes, without any RIFF header, after checking that the format
		/// tag is 85 (MPEG Layer-3).
		/// </summary>
		public void MakeMP3(Stream stream)
		{
			IntPtr format = this.ReadFormat();
			byte[] data = this.ReadData();
			WaveFormat _format = AudioCompressionManager.GetWaveFormat(format);
			if(_format.wFormatTag != 85)
			{
				throw new AudioException("Data format is not 'MPEG Layer-3'");
			}
			BinaryWriter bw = new BinaryWriter(stream);
			bw.Write(data);
		}

		public override byte[] ReadData()
		{
			return ReadData(0);
		}

		public override byte[] ReadData(int skipSeconds)
		{
			WaveFormat format = AudioCompressionManager.GetWaveFormat(ReadFormat());
			int skipBytes = AudioCompressionManager.Seconds2Bytes(format, skipSeconds);
			return ReadDataInBytes(skipBytes);
		}

		public override byte[] ReadData(int skipSeconds, int readSeconds)
		{
			IntPtr pwfmt = ReadFormat();

			WaveFormat format = AudioCompressionManager.GetWaveFormat(pwfmt);
			int skipBytes = AudioCompressionManager.Seconds2Bytes(format, skipSeconds);
			// int.MaxValue stands for "to the end" and is passed through unconverted, so the byte
			// conversion cannot overflow.
			int readBytes = readSeconds == int.MaxValue ? int.MaxValue : AudioCompressionManager.Seconds2Bytes(format, readSeconds);
			return ReadDataInBytes(skipBytes, readBytes);
		}

		public override byte[] ReadDataInBytes(int skipBytes)
		{
			WaveFormat format = AudioCompressionManager.GetWaveFormat(ReadFormat());

			int dataSize = ReadDataSize();
			int restBytes = dataSize - skipBytes;
			// A skip at or beyond the data size, or a missing data chunk, yields an empty array
			// instead of an exception.
			if(dataSize == -1 || restBytes <= 0)
			{
				return new byte[0];
			}
			byte[] data = new byte[restBytes];
			if(skipBytes > 0)
			{
				// Seeks relative to the current position, which ReadDataSize has just left at the
				// start of the data.
				base.BaseStream.Seek(skipBytes, SeekOrigin.Current);
			}
			base.Read(data, 0, restBytes);

			return data;
		}

		public override byte[] ReadDataInBytes(int skipBytes, int readBytes)
		{
			ReadFormat();

			int dataSize = ReadDataSize();
			int restBytes = dataSize - skipBytes;
			if(dataSize == -1 || restBytes <= 0)
			{
				return new byte[0];
			}
			// Caps the read at readBytes; e.g. 1000 data bytes, skip 200, read 500 reads 500,
			// while read 900 reads the remaining 800.
			if(restBytes > readBytes)
			{
				restBytes = readBytes;
			}
			byte[] data = new byte[restBytes];
			if(skipBytes > 0)
			{
				base.BaseStream.Seek(skipBytes, SeekOrigin.Current);
			}
			base.Read(data, 0, restBytes);

			return data;
		}

		/// <summary>
		/// Slides a window of len bytes through the stream one byte at a time until it equals hdr;
		/// e.g. scanning "xdat" then "data" matches on the next byte, leaving the stream just after
		/// the match.
		/// </summary>
		private bool SeekChunk(byte[] hdr, int len, byte[] result)
		{
			do
			{
				for(int i = 0; i < len - 1; i++)
				{
					result[i] = result[i + 1];
				}
				try
				{
					// Reaching the end of the stream without a match returns false instead of
					// throwing.
					result[len - 1] = ReadByte();
				}
				catch(EndOfStreamException)
				{
					return false;
				}
			} while(!EqualArrays(result, hdr));
			return true;
		}
	}

	public class WaveReadWriter : WaveReader, IAudioReadWriter, IAudioReader, IAudioWriter
	{
		private WaveWriter ww;
		/// <summary>
		/// Uses the caller's format header for the writer, without reading the stream first.
		/// </summary>
		public WaveReadWriter(Stream input, byte[] formatHeader)
			: base(input)
		{
			ww = new WaveWriter(input, formatHeader);
		}

		public WaveReadWriter(Stream input)
			: base(input)
		{
			// Reads the format and data length from the existing stream before building the
			// writer, so the stream must already hold a valid WAVE file.
			ww = new WaveWriter(input, AudioCompressionManager.FormatBytes(ReadFormat()), this.GetLengthInBytes());
		}



		public void WriteData(byte[] buffer)
		{
			ww.WriteData(buffer);
		}

		public long WriteData(byte[] buffer, long position)
		{
			return ww.WriteData(buffer, position);
		}

		public override void Close()
		{
			// Closes the reader side first, then the writer that shares the same stream.
			base.Close();
			ww.Close();
		}
	}
}
