using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace ObreTix.Audio
{
	/// <summary>
	/// Reads the format of an MPEG Layer-3 stream from its first frame header.
	/// </summary>
	[CLSCompliant(true)]
	public class Mp3Reader : BinaryReader
	{
		private const short Mp3FormatTag = 85;
		private const int Mp3FormatSize = 30;
		private static readonly int[] Mpeg1Bitrates = { 0, 32, 40, 48, 56, 64, 80, 96, 112, 128, 160, 192, 224, 256, 320 };
		private static readonly int[] Mpeg2Bitrates = { 0, 8, 16, 24, 32, 40, 48, 56, 64, 80, 96, 112, 128, 144, 160 };
		private static readonly int[] Mpeg1Rates = { 44100, 48000, 32000 };

		private IntPtr _format = IntPtr.Zero;

		/// <summary>
		/// Creates a reader of an MP3 stream.
		/// </summary>
		/// <param name="input">Stream holding MP3 frames.</param>
		public Mp3Reader(Stream input) : base(input, Encoding.ASCII)
		{
		}

		/// <summary>
		/// Reads the format of the first frame of the stream.
		/// </summary>
		/// <returns>Pointer to an MPEG Layer-3 wave format.</returns>
		public IntPtr ReadFormat()
		{
			if (_format != IntPtr.Zero)
				return _format;
			BaseStream.Seek(0, SeekOrigin.Begin);
			byte[] data = ReadBytes((int)BaseStream.Length);
			for (int i = 0; i < data.Length - 3; i++)
			{
				if (IsHeader(data, i))
				{
					_format = GetMp3Format(data, i);
					if (_format != IntPtr.Zero)
						return _format;
				}
			}
			throw new Mp3ReaderException(Helper.InvalidformatError);
		}

		/// <summary>
		/// Tells whether an MPEG Layer-3 frame header starts at the index.
		/// </summary>
		public static bool IsHeader(byte[] buffer, int index)
		{
			if (index < 0 || index + 3 >= buffer.Length)
				return false;
			int b1 = buffer[index + 1];
			int b2 = buffer[index + 2];
			// 11 sync bits, a version other than the reserved one, layer III, a usable bitrate and
			// sample rate.
			return buffer[index] == 0xFF && (b1 & 0xE0) == 0xE0 && (b1 & 0x18) != 0x08 && (b1 & 0x06) == 0x02
				&& (b2 >> 4) != 0 && (b2 >> 4) != 0x0F && ((b2 >> 2) & 0x03) != 0x03;
		}

		/// <summary>
		/// Builds the wave format (MPEGLAYER3WAVEFORMAT) the frame header at the index describes.
		/// </summary>
		/// <returns>Pointer to the format, or IntPtr.Zero when no header starts there.</returns>
		public static IntPtr GetMp3Format(byte[] buffer, int index)
		{
			if (!IsHeader(buffer, index))
				return IntPtr.Zero;
			int version = (buffer[index + 1] >> 3) & 0x03; // 3 MPEG-1, 2 MPEG-2, 0 MPEG-2.5
			int bitrate = (version == 3 ? Mpeg1Bitrates : Mpeg2Bitrates)[buffer[index + 2] >> 4] * 1000;
			int rate = Mpeg1Rates[(buffer[index + 2] >> 2) & 0x03] / (version == 3 ? 1 : version == 2 ? 2 : 4);
			short channels = (short)((buffer[index + 3] >> 6) == 3 ? 1 : 2);

			MemoryStream ms = new MemoryStream();
			BinaryWriter bw = new BinaryWriter(ms);
			bw.Write(Mp3FormatTag);
			bw.Write(channels);
			bw.Write(rate);
			bw.Write(bitrate / 8);
			bw.Write((short)1);                                       // nBlockAlign
			bw.Write((short)0);                                       // wBitsPerSample
			bw.Write((short)(Mp3FormatSize - 18));                    // cbSize
			bw.Write((short)1);                                       // wID: MPEGLAYER3_ID_MPEG
			bw.Write(2);                                              // fdwFlags: padding off
			bw.Write((short)((version == 3 ? 144 : 72) * bitrate / rate)); // nBlockSize
			bw.Write((short)1);                                       // nFramesPerBlock
			bw.Write((short)1393);                                    // nCodecDelay
			byte[] bytes = ms.ToArray();

			IntPtr format = Marshal.AllocHGlobal(Math.Max(bytes.Length, Helper.MaxSizeFormat));
			Marshal.Copy(bytes, 0, format, bytes.Length);
			return format;
		}
	}
}
