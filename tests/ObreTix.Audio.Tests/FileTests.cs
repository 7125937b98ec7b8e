using System;
using System.IO;
using ObreTix.Audio;
using Xunit;

namespace ObreTix.Audio.Tests
{
	public class FileTests
	{
		// 8 kHz, 8-bit mono: 8000 bytes a second; the format is 18 bytes long.
		static readonly IntPtr Format = AudioCompressionManager.GetPcmFormat(1, 8, 8000);

		static byte[] Ramp(int length)
		{
			byte[] data = new byte[length];
			for (int i = 0; i < length; i++)
				data[i] = (byte)i;
			return data;
		}

		[Fact]
		public void WaveWriterFileReadsBackWithFormatDurationAndRanges()
		{
			MemoryStream ms = new MemoryStream();
			WaveWriter ww = new WaveWriter(ms, AudioCompressionManager.FormatBytes(Format));
			ww.WriteData(Ramp(8000));
			ww.WriteData(Ramp(4000));

			WaveReader wr = new WaveReader(new MemoryStream(ms.ToArray()));
			WaveFormat wf = AudioCompressionManager.GetWaveFormat(wr.ReadFormat());
			Assert.Equal(8000, wf.nSamplesPerSec);
			Assert.Equal(12000, wr.GetLengthInBytes());
			Assert.Equal(1500, wr.GetDurationInMS());
			Assert.Equal(4000, wr.ReadData(1).Length);
			Assert.Equal(new byte[] { 5, 6, 7 }, wr.ReadDataInBytes(8005, 3));
		}

		[Fact]
		public void WaveReadWriterEditsDataInPlaceAfterAnEighteenByteFormat()
		{
			MemoryStream ms = new MemoryStream();
			new WaveWriter(ms, AudioCompressionManager.FormatBytes(Format)).WriteData(new byte[100]);

			WaveReadWriter rw = new WaveReadWriter(ms);
			rw.WriteData(new byte[] { 1, 2, 3 }, 10);
			rw.WriteData(new byte[] { 9, 9 }, 99);

			WaveReader wr = new WaveReader(new MemoryStream(ms.ToArray()));
			byte[] data = wr.ReadData();
			Assert.Equal(101, data.Length);
			Assert.Equal(new byte[] { 0, 1, 2, 3, 0 }, new ArraySegment<byte>(data, 9, 5));
			Assert.Equal(9, data[100]);
		}

		[Fact]
		public void RawReadWriterWritesAndReadsHeaderlessPcm()
		{
			RawReadWriter rw = new RawReadWriter(new MemoryStream(), Format);
			rw.WriteData(Ramp(16000));
			rw.WriteData(new byte[] { 200 }, 8000);

			Assert.Equal(2000, rw.GetDurationInMS());
			byte[] second = rw.ReadData(1, 1);
			Assert.Equal(8000, second.Length);
			Assert.Equal(200, second[0]);
		}

		[Fact]
		public void Mp3WriterFramesGiveTheirFormatToMp3Reader()
		{
			// MPEG-1 Layer III, 128 kbit/s, 44100 Hz, joint stereo: 417-byte frames.
			byte[] frame = new byte[417];
			frame[0] = 0xFF; frame[1] = 0xFB; frame[2] = 0x90; frame[3] = 0x44;
			MemoryStream ms = new MemoryStream();
			Mp3Writer mw = new Mp3Writer(ms);
			mw.WriteData(new byte[] { 0, 1, 2 });
			mw.WriteData(frame);
			mw.WriteData(frame);

			Mp3Reader mr = new Mp3Reader(new MemoryStream(ms.ToArray()));
			WaveFormat wf = AudioCompressionManager.GetWaveFormat(mr.ReadFormat());
			Assert.Equal(85, wf.wFormatTag);
			Assert.Equal(2, wf.nChannels);
			Assert.Equal(44100, wf.nSamplesPerSec);
			Assert.Equal(16000, wf.nAvgBytesPerSec);
			Assert.Throws<Mp3ReaderException>(() => new Mp3Reader(new MemoryStream(new byte[10])).ReadFormat());
		}

		[Fact]
		public void Db2ShortGivesAmplitude()
		{
			Assert.Equal(32767, Utils.Db2Short(0));
			Assert.Equal(3276, Utils.Db2Short(-20));
		}

		[Fact]
		public void CheckSilentFailsWhenTheStreamEndsBeforeItsFifthMetadataBlock()
		{
			var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
			listener.Start();
			var server = new System.Threading.Thread(() =>
			{
				using (var client = listener.AcceptTcpClient())
				{
					var stream = client.GetStream();
					var reader = new StreamReader(stream);
					while (reader.ReadLine().Length > 0)
					{
					}
					byte[] head = System.Text.Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\nicy-metaint: 16\r\n\r\n");
					stream.Write(head, 0, head.Length);
					// one block of audio and its empty metadata, then the server closes
					stream.Write(new byte[17], 0, 17);
				}
			});
			server.Start();

			Assert.Throws<EndOfStreamException>(() => Utils.CheckSilent("http://127.0.0.1:" + ((System.Net.IPEndPoint)listener.LocalEndpoint).Port + "/live", 5000, -40));
			server.Join();
			listener.Stop();
		}
	}
}
