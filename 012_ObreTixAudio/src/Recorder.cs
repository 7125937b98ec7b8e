/*
 * Records from the wave input through MCI command strings sent to one device, which every method
 * and every instance addresses by the same fixed alias. The expected order is Open, Configure,
 * Record, Stop, Save and Close. Each returns the MCI result code, which GetErrorString turns into
 * text.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace ObreTix.Audio
{
	/// <summary>
	/// Represents a recorder.
	/// </summary>
	[CLSCompliant(true)]
	[ToolboxBitmap(typeof(Recorder), "Bitmap.Recorder.ico")]
	public class Recorder : Component
	{
		#region Methods
	
		/// <summary>
		/// Open recorder.
		/// </summary>
		/// <returns>0 if success, or error code.</returns>
		public int Open()
		{
			// Creates a new, empty waveaudio device under the alias the other commands use.
			return WinApi.mciSendString("open new type waveaudio alias mywav", null, 0, 0);
		}

		/// <summary>
		/// Configure recorder.
		/// </summary>
		/// <param name="channel">Channel - Mono or Stereo.</param>
		/// <param name="bitsPerSample">BitsPerSample - 8 or 16.</param>
		/// <param name="samplesPerSec">SamplesPerSec - Sps8000 or Sps11025 or Sps22050 or Sps44100 or Sps48000 or Sps96000.</param>
		/// <returns>0 if success, or error code.</returns>
		public int Configure(Channel channel, BitsPerSample bitsPerSample, SamplesPerSec samplesPerSec)
		{
			int ch = (int)channel;
			int bits = (int)bitsPerSample;
			int rate = (int)samplesPerSec;

			// Alignment and byte rate come from the enum values, e.g. stereo 16-bit at 44100 gives
			// alignment 4 and 176400 bytes per second.
			int bytesPerSample = ch * bits / 8;
			int bytesPerSec = rate * bytesPerSample;
			return WinApi.mciSendString(string.Format("set mywav time format ms format tag pcm channels {0} samplespersec {1} bytespersec {2} alignment {3} bitspersample {4}", ch, rate, bytesPerSec, bytesPerSample, bits ),
				null, 0, 0);
		}

		/// <summary>
		/// Start record.
		/// </summary>
		/// <returns>0 if success, or error code.</returns>
		public int Record()
		{
			return WinApi.mciSendString(AudioCompressionManager.RecordMyWav, null, 0, 0);
		}

		/// <summary>
		/// Stops record.
		/// </summary>
		/// <returns>0 if success, or error code.</returns>
		public int Stop()
		{
			return WinApi.mciSendString(AudioCompressionManager.StopMyWav, null, 0, 0);
		}

		/// <summary>
		/// Save buffer to file.
		/// </summary>
		/// <param name="fileName">File name.</param>
		/// <returns>0 if success, or error code.</returns>
		public int Save(string fileName)
		{
			// Quotes are removed so the name can't end the quoted argument early; a null name
			// becomes an empty quoted argument.
			string safeName = fileName == null ? null : fileName.Replace("\"", "");
			return WinApi.mciSendString("save mywav \""+safeName+"\"", null, 0, 0);
		}

		/// <summary>
		/// Closes recorder.
		/// </summary>
		/// <returns>0 if success, or error code.</returns>
		public int Close()
		{
			return WinApi.mciSendString(AudioCompressionManager.CloseMyWav, null, 0, 0);
		}
		#endregion
		#region Properties
		/// <summary>
		/// Returns true if recording or false otherwise.
		/// </summary>
		[Description("Returns true if recording or false otherwise.")]
		public bool IsRecording 
		{
			get 
			{
				// Exact match against the status text MCI reports.
				return ( Status == "recording" );
			}
		}

		/// <summary>
		/// Gets current device status.
		/// </summary>
		[Description("Gets current device status.")]
		public string Status
		{ 
			get 
			{
				// Reads the mode reply into a 128-character buffer; the MCI result code is not
				// examined.
				int len = 128;
				System.Text.StringBuilder sb = new System.Text.StringBuilder(len);
				WinApi.mciSendString(AudioCompressionManager.StatusMyWav, sb, len, 0);
				return sb.ToString();
			}
		}
		
		/// <summary>
		/// Gets error string by error value.
		/// </summary>
		/// <param name="err">Error value.</param>
		/// <returns></returns>
		public static string GetErrorString(int err)
		{
			// Asks MCI for the message text of an error code, up to 256 characters.
			int len = 256;
            System.Text.StringBuilder sb = new System.Text.StringBuilder(len);
            WinApi.mciGetErrorString(err, sb, len);
            return sb.ToString();
		}

		#endregion

		#region Enumerations 
		
		/// <summary>
		/// Bits per sample value.
		/// </summary>
		public enum BitsPerSample:int
		{
			/// <summary>
			/// The values are bit counts used directly in the MCI command.
			/// </summary>
			Bps8 = 8,
			Bps16 = 16
		}

		/// <summary>
		/// Samples per second value.
		/// </summary>
		public enum SamplesPerSec : int
		{
			/// <summary>
			/// The values are rates in hertz.
			/// </summary>
			Sps8000 = 8000,
			Sps11025 = 11025,
			Sps22050 = 22050,
			Sps44100 = 44100,
			Sps48000 = 48000,
			Sps96000 = 96000
		}
		
		/// <summary>
		/// Channel.
		/// </summary>
		public enum Channel:int
		{
			/// <summary>
			/// The values are channel counts.
			/// </summary>
			Mono = 1,
			Stereo = 2
		}
		#endregion
	}
}
