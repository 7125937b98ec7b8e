using System;
using System.IO;
using System.Threading;
using ObreTix.Audio;

namespace ObreTix.Audio.Example
{
	/// <summary>
	/// Writes one second of a 440 Hz tone to a WAV file, reads the file back, prints its format and
	/// duration and plays it on the first audio device.
	/// </summary>
	internal class Program
	{
		private static int Main(string[] args)
		{
			string path = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "obretix-example.wav");
			IntPtr format = AudioCompressionManager.GetPcmFormat(1, 16, 8000);
			byte[] tone = new byte[16000];
			for (int i = 0; i < tone.Length / 2; i++)
			{
				short v = (short)(8000 * Math.Sin(2 * Math.PI * 440 * i / 8000));
				tone[2 * i] = (byte)v;
				tone[2 * i + 1] = (byte)(v >> 8);
			}
			WaveWriter ww = new WaveWriter(File.Create(path), AudioCompressionManager.FormatBytes(format));
			ww.WriteData(tone);
			ww.Close();
			Console.WriteLine("Wrote {0}", path);

			WaveReader wr = new WaveReader(File.OpenRead(path));
			IntPtr readFormat = wr.ReadFormat();
			WaveFormat wf = AudioCompressionManager.GetWaveFormat(readFormat);
			Console.WriteLine("Format: tag {0}, {1} channel(s), {2} Hz, {3} bits", wf.wFormatTag, wf.nChannels, wf.nSamplesPerSec, wf.wBitsPerSample);
			Console.WriteLine("Duration: {0} ms", wr.GetDurationInMS());
			byte[] data = wr.ReadData();
			wr.Close();

			ManualResetEvent ended = new ManualResetEvent(false);
			PlayerEx player = new PlayerEx(true);
			player.Done += delegate(object sender, DoneEventArgs e)
			{
				Console.WriteLine("Played {0} bytes", e.Data.Length);
				if (e.IsEndPlaying)
					ended.Set();
			};
			Console.WriteLine("Playing on {0}", PlayerEx.GetPlayerName(0));
			player.OpenPlayer(readFormat);
			player.AddData(data);
			bool done = ended.WaitOne(10000);
			player.ClosePlayer();
			Console.WriteLine(done ? "Playback ended" : "Playback did not end");
			return done ? 0 : 1;
		}
	}
}
