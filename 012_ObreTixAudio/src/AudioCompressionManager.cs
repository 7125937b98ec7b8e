using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace ObreTix.Audio
{
	/// <summary>
	/// Format helpers over the audio compression manager: format details, conversions to PCM and
	/// sample arithmetic on PCM buffers.
	/// </summary>
	[CLSCompliant(true)]
	public static class AudioCompressionManager
	{
		private const short PcmFormatTag = 1;

		/// <summary>MCI command strings of the Recorder's device.</summary>
		internal const string RecordMyWav = "record mywav";
		internal const string StopMyWav = "stop mywav";
		internal const string CloseMyWav = "close mywav";
		internal const string StatusMyWav = "status mywav mode";

		/// <summary>
		/// Reads the WAVEFORMATEX a pointer points at.
		/// </summary>
		public static WaveFormat GetWaveFormat(IntPtr format)
		{
			return (WaveFormat)Marshal.PtrToStructure(format, typeof(WaveFormat));
		}

		/// <summary>
		/// Converts seconds to bytes of the format.
		/// </summary>
		public static int Seconds2Bytes(WaveFormat format, int seconds)
		{
			return format.nAvgBytesPerSec * seconds;
		}

		/// <summary>
		/// Converts milliseconds to bytes of the format, in whole blocks.
		/// </summary>
		public static int Milliseconds2Bytes(IntPtr format, int milliseconds)
		{
			WaveFormat wf = GetWaveFormat(format);
			int bytes = (int)((long)wf.nAvgBytesPerSec * milliseconds / 1000);
			return wf.nBlockAlign > 0 ? bytes / wf.nBlockAlign * wf.nBlockAlign : bytes;
		}

		/// <summary>
		/// Copies a format with its extra bytes into an array.
		/// </summary>
		public static byte[] FormatBytes(IntPtr format)
		{
			WaveFormat wf = GetWaveFormat(format);
			byte[] bytes = new byte[Marshal.SizeOf(typeof(WaveFormat)) + wf.cbSize];
			Marshal.Copy(format, bytes, 0, bytes.Length);
			return bytes;
		}

		/// <summary>
		/// Builds a PCM format.
		/// </summary>
		public static IntPtr GetPcmFormat(short nChannels, short wBitsPerSample, int nSamplesPerSec)
		{
			WaveFormat wf = new WaveFormat();
			wf.wFormatTag = PcmFormatTag;
			wf.nChannels = nChannels;
			wf.nSamplesPerSec = nSamplesPerSec;
			wf.wBitsPerSample = wBitsPerSample;
			wf.nBlockAlign = (short)(nChannels * wBitsPerSample / 8);
			wf.nAvgBytesPerSec = nSamplesPerSec * wf.nBlockAlign;
			IntPtr format = Marshal.AllocHGlobal(Helper.MaxSizeFormat);
			Marshal.StructureToPtr(wf, format, false);
			return format;
		}

		/// <summary>
		/// Asks the ACM for a format of the given tag that the format can be converted to.
		/// </summary>
		public static IntPtr GetCompatibleFormat(IntPtr format, short formatTag)
		{
			IntPtr result = Marshal.AllocHGlobal(Helper.MaxSizeFormat);
			WaveFormat wf = new WaveFormat();
			wf.wFormatTag = formatTag;
			Marshal.StructureToPtr(wf, result, false);
			int err = WinApi.acmFormatSuggest(IntPtr.Zero, format, result, Helper.MaxSizeFormat, WinApi.ACM_FORMATSUGGESTF_WFORMATTAG);
			if (err != 0)
			{
				Marshal.FreeHGlobal(result);
				throw new AudioException(Helper.acmFormatSuggestError);
			}
			return result;
		}

		/// <summary>
		/// Lists the formats the ACM drivers offer with the tag of the template and, where the
		/// template sets them, its channels, sample rate and bits per sample.
		/// </summary>
		public static FormatDetails[] GetFormatList(WaveFormat format)
		{
			ArrayList list = new ArrayList();
			IntPtr pwfx = Marshal.AllocHGlobal(Helper.MaxSizeFormat);
			try
			{
				Marshal.StructureToPtr(format, pwfx, false);
				WinApi.AcmFormatDetails afd = new WinApi.AcmFormatDetails();
				afd.cbStruct = Helper.SizeOfAcmFormatDetails;
				afd.dwFormatTag = format.wFormatTag;
				afd.pwfx = pwfx;
				afd.cbwfx = Helper.MaxSizeFormat;
				int flags = WinApi.ACM_FORMATENUMF_WFORMATTAG;
				if (format.nChannels != 0) flags |= WinApi.ACM_FORMATENUMF_NCHANNELS;
				if (format.nSamplesPerSec != 0) flags |= WinApi.ACM_FORMATENUMF_NSAMPLESPERSEC;
				if (format.wBitsPerSample != 0) flags |= WinApi.ACM_FORMATENUMF_WBITSPERSAMPLE;

				WinApi.AcmFormatEnumCallback callback = delegate(IntPtr hadid, ref WinApi.AcmFormatDetails pafd, IntPtr instance, int support)
				{
					FormatDetails fd = new FormatDetails();
					fd.FormatIndex = pafd.dwFormatIndex;
					fd.FormatTag = pafd.dwFormatTag;
					fd.Support = pafd.fdwSupport;
					fd.FormatName = pafd.szFormat;
					fd.Driver = hadid.ToInt32();
					fd.FormatHandle = Marshal.AllocHGlobal(Math.Max(pafd.cbwfx, Helper.MaxSizeFormat));
					byte[] bytes = new byte[pafd.cbwfx];
					Marshal.Copy(pafd.pwfx, bytes, 0, bytes.Length);
					Marshal.Copy(bytes, 0, fd.FormatHandle, bytes.Length);
					list.Add(fd);
					return true;
				};
				Helper.CheckError(WinApi.acmFormatEnum(IntPtr.Zero, ref afd, callback, IntPtr.Zero, flags), Helper.transformError);
				GC.KeepAlive(callback);
			}
			finally
			{
				Marshal.FreeHGlobal(pwfx);
			}
			return (FormatDetails[])list.ToArray(typeof(FormatDetails));
		}

		/// <summary>
		/// Gets the details of a format tag from a driver.
		/// </summary>
		public static FormatTagDetails GetFormatTagDetails(int formatTag, int driver)
		{
			WinApi.AcmFormatTagDetails aftd = new WinApi.AcmFormatTagDetails();
			aftd.cbStruct = Helper.SizeOfAcmFormatTagDetails;
			aftd.dwFormatTag = formatTag;
			Helper.CheckError(WinApi.acmFormatTagDetails(new IntPtr(driver), ref aftd, WinApi.ACM_FORMATTAGDETAILSF_FORMATTAG), Helper.transformError);

			FormatTagDetails ftd = new FormatTagDetails();
			ftd.FormatTagIndex = aftd.dwFormatTagIndex;
			ftd.FormatTag = aftd.dwFormatTag;
			ftd.FormatSize = aftd.cbFormatSize;
			ftd.Support = aftd.fdwSupport;
			ftd.StandardFormats = aftd.cStandardFormats;
			ftd.FormatTagName = aftd.szFormatTag;
			ftd.Driver = driver;
			return ftd;
		}

		/// <summary>
		/// Turns audio data into 16-bit samples, converting it to PCM first when it is not.
		/// </summary>
		/// <param name="format">Format of the data.</param>
		/// <param name="data">Audio data.</param>
		/// <param name="length">Number of bytes of data to use, or -1 for all.</param>
		public static short[] RecalculateData(IntPtr format, byte[] data, int length)
		{
			if (length >= 0 && length < data.Length)
			{
				byte[] part = new byte[length];
				Buffer.BlockCopy(data, 0, part, 0, length);
				data = part;
			}
			WaveFormat wf = GetWaveFormat(format);
			if (wf.wFormatTag != PcmFormatTag)
			{
				IntPtr pcm = GetCompatibleFormat(format, PcmFormatTag);
				AcmConverter ac = new AcmConverter(format, pcm, false);
				try
				{
					data = ac.Convert(data);
				}
				finally
				{
					ac.Close();
				}
				wf = GetWaveFormat(pcm);
				Marshal.FreeHGlobal(pcm);
			}
			if (wf.wBitsPerSample == 8)
			{
				short[] samples8 = new short[data.Length];
				for (int i = 0; i < data.Length; i++)
					samples8[i] = (short)((data[i] - 128) << 8);
				return samples8;
			}
			short[] samples = new short[data.Length / 2];
			Buffer.BlockCopy(data, 0, samples, 0, samples.Length * 2);
			return samples;
		}

		/// <summary>
		/// Scales the samples of PCM data by a percentage.
		/// </summary>
		public static byte[] ChangeVolume(IntPtr format, byte[] data, int volumeScale)
		{
			WaveFormat wf = GetWaveFormat(format);
			byte[] result = new byte[data.Length];
			if (wf.wBitsPerSample == 8)
			{
				for (int i = 0; i < data.Length; i++)
					result[i] = (byte)(Clip((data[i] - 128) * volumeScale / 100, sbyte.MinValue, sbyte.MaxValue) + 128);
				return result;
			}
			for (int i = 0; i + 1 < data.Length; i += 2)
			{
				int v = Clip(BitConverter.ToInt16(data, i) * volumeScale / 100, short.MinValue, short.MaxValue);
				result[i] = (byte)v;
				result[i + 1] = (byte)(v >> 8);
			}
			return result;
		}

		/// <summary>
		/// Adds PCM buffers sample by sample, clipping the sums; the result is as long as the
		/// longest buffer.
		/// </summary>
		public static byte[] Mix(bool is8Bit, params byte[][] data)
		{
			int length = 0;
			foreach (byte[] buffer in data)
				length = Math.Max(length, buffer.Length);
			byte[] result = new byte[length];
			int step = is8Bit ? 1 : 2;
			for (int i = 0; i + step <= length; i += step)
			{
				int sum = 0;
				foreach (byte[] buffer in data)
				{
					if (i + step <= buffer.Length)
						sum += is8Bit ? buffer[i] - 128 : BitConverter.ToInt16(buffer, i);
				}
				if (is8Bit)
				{
					result[i] = (byte)(Clip(sum, sbyte.MinValue, sbyte.MaxValue) + 128);
				}
				else
				{
					sum = Clip(sum, short.MinValue, short.MaxValue);
					result[i] = (byte)sum;
					result[i + 1] = (byte)(sum >> 8);
				}
			}
			return result;
		}

		private static int Clip(int value, int min, int max)
		{
			return value < min ? min : value > max ? max : value;
		}
	}
}
