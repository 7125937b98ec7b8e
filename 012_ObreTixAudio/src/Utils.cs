/*
 * Helpers for judging whether an internet radio stream is silent. CheckSilent requests the stream
 * with ICY metadata, strips the metadata blocks the server places after every icy-metaint audio
 * bytes and collects the audio in memory. On the fifth block boundary it decodes that audio as MP3
 * and compares every sample with a threshold from Db2Short. SetAllowUnsafeHeaderParsing runs first
 * so the request accepts the server's response headers.
 */
using System;

namespace ObreTix.Audio
{
	/// <summary>
	/// Audio stream utilities.
	/// </summary>
	public class Utils
	{
		/// <summary>
		/// Converts dB to Int16 units.
		/// </summary>
		/// <param name="dB"></param>
		/// <returns></returns>
		public static Int16 Db2Short(double dB) 
		{
			// Uses the amplitude ratio 10^(dB/20) scaled to short.MaxValue: 0 dB gives 32767, and
			// -20 dB gives 0.1 of that, truncated to 3276.
			double DbToAmp = Math.Pow(10.0,dB/20.0);
			return (Int16) (short.MaxValue * DbToAmp); 
		}

		/// <summary>
		/// Check url, if contains information, return true
		/// </summary>
		/// <param name="streamUrl">Url to http stream.</param>
		/// <param name="timeOut">Time to check in milliseconds.</param>
		/// <param name="mindb">-100 until 0</param>
		public static bool CheckSilent(string streamUrl, int timeOut, double mindb)
		{
			// Changes a process-wide parsing setting before the request is made.
			SetAllowUnsafeHeaderParsing();
			System.Net.HttpWebRequest request = (System.Net.HttpWebRequest) System.Net.WebRequest.Create(streamUrl);
			Uri mcUri = new Uri(streamUrl);
				
			request.Headers.Clear();
			request.Timeout = timeOut;
			request.Headers.Add("GET", mcUri.AbsolutePath+" HTTP/1.0");
			request.UserAgent = "BriveZo Silence Detector";
			// Asks the server to interleave metadata and to report its spacing in the icy-metaint
			// response header.
			request.Headers.Add("Icy-MetaData", "1");
			System.Net.WebResponse response = request.GetResponse();
			System.IO.Stream stream = response.GetResponseStream();
			System.IO.MemoryStream msw = new System.IO.MemoryStream();

			// A missing header makes int.Parse throw; a spacing of zero or less is rejected
			// because block boundaries could never be found.
			int metaint= int.Parse(response.Headers["icy-metaint"]);
			if(metaint <= 0)
				throw new FormatException("Invalid icy-metaint value.");
			
			byte metabyte;
			int count=0;
			int packs=0;
			Mp3Reader mp3r = null;
			
			try
			{
				while(true)
				{
					int next = stream.ReadByte();
					// The stream ending before the fifth boundary is an error, not audio.
					if(next < 0)
						throw new System.IO.EndOfStreamException();
					metabyte = (byte)next;
					// After exactly metaint audio bytes the byte just read is the metadata length
					// in 16-byte units, e.g. 2 means 32 metadata bytes follow and are discarded.
					if (count == metaint)
					{
						packs++;
						// On the fifth boundary any sample above the threshold returns false and
						// otherwise true; the loop ends only through these returns or an
						// exception.
						if(packs>=5)
						{
							mp3r = new Mp3Reader(msw);
							IntPtr format = mp3r.ReadFormat();
							short[] vals = AudioCompressionManager.RecalculateData(format, msw.ToArray(), -1);
							mp3r.Close();
							short db = Db2Short(mindb);
							for(int ix=0;ix<vals.Length;ix++)
								if(vals[ix]>db)
									return false;

							return true;
						}
						
						int toRead = 16 * metabyte;
						if (toRead > 0) 
						{
							byte[] metaData = new byte[toRead];
							int read = 0;
							while(read < toRead)
							{
								int n = stream.Read(metaData, read, toRead - read);
								// Stops early if the stream ends inside a metadata block.
								if(n <= 0) break;
								read += n;
							}
						}
						count = 0;
					}
					else 
					{
						msw.WriteByte(metabyte);
						count++;
					}
							
				}
			}
			finally
			{
				// Runs on every exit, including the early returns, so the streams and the decoder
				// are closed.
				if(stream!=null)
				{
					stream.Close();
					stream.Dispose();
				}
				if(msw!=null)
				{
					msw.Close();
					msw.Dispose();
				}
				if(mp3r!=null)
					mp3r.Close();
			}
		}

		/// <summary>
		/// Sets AllowUnsafeHeaderParsing - true.
		/// </summary>
		/// <returns></returns>
		public static bool SetAllowUnsafeHeaderParsing()
		{
			//Get the assembly that contains the internal class
			System.Reflection.Assembly aNetAssembly=System.Reflection.Assembly.GetAssembly(typeof(System.Net.Configuration.SettingsSection));
			// Returns true only when the assembly, the internal type, its instance and the field
			// are all found.
			if(aNetAssembly!=null)
			{
				//Use the assembly in order to get the internal type for the internal class
				System.Type aSettingsType=aNetAssembly.GetType("System.Net.Configuration.SettingsSectionInternal");
				if(aSettingsType!=null)
				{
					//Use the internal static property to get an instance of the internal settings class.
					//If the static instance isn't created allready the property will create it for us.
					object anInstance=aSettingsType.InvokeMember("Section",System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.GetProperty | System.Reflection.BindingFlags.NonPublic,null,null,new object[]{});
					if(anInstance!=null)
					{
						//Locate the private field that contains the value we need to change
						System.Reflection.FieldInfo aUseUnsafeHeaderParsing=aSettingsType.GetField("useUnsafeHeaderParsing",System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
						if(aUseUnsafeHeaderParsing!=null)
						{
							//If it's found change it.
							System.Console.WriteLine(aUseUnsafeHeaderParsing.GetValue(anInstance).ToString());
							aUseUnsafeHeaderParsing.SetValue(anInstance,true);
							System.Console.WriteLine(aUseUnsafeHeaderParsing.GetValue(anInstance).ToString());
							return true;
						}
					}
				}
			}
			return false;
		}
	}
}
