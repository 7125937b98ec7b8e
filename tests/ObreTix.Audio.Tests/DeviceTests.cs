using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using ObreTix.Audio;
using Xunit;

namespace ObreTix.Audio.Tests
{
	// Runs against the stand-in device of stubs/winmm (output, input, mixer, MCI, PCM conversions).
	public class DeviceTests
	{
		[Fact]
		public void PlayerExReportsTheEndOfASoundShorterThanTwoBuffers()
		{
			PlayerEx player = new PlayerEx(true);
			List<DoneEventArgs> done = new List<DoneEventArgs>();
			ManualResetEvent ended = new ManualResetEvent(false);
			player.Done += delegate(object sender, DoneEventArgs e)
			{
				done.Add(e);
				if (e.IsEndPlaying) ended.Set();
			};
			player.OpenPlayer(AudioCompressionManager.GetPcmFormat(1, 8, 8000));
			player.AddData(new byte[2400]);

			Assert.True(ended.WaitOne(5000));
			Assert.Equal(2400, done[0].Data.Length);
			Assert.True(player.GetPosition(TimeFormat.Milliseconds) >= 300);
			player.ClosePlayer();
			Assert.Equal(DeviceState.Closed, player.State);
		}

		[Fact]
		public void PlayerExMixesBuffersAndScalesTheVolume()
		{
			PlayerEx player = new PlayerEx(true);
			player.VolumeScale = 50;
			byte[] played = null;
			ManualResetEvent ended = new ManualResetEvent(false);
			player.Done += delegate(object sender, DoneEventArgs e) { played = e.Data; ended.Set(); };
			player.OpenPlayer(AudioCompressionManager.GetPcmFormat(1, 16, 8000));
			player.AddMixData(Samples(1000, 30000), Samples(3000, 10000));

			Assert.True(ended.WaitOne(5000));
			player.ClosePlayer();
			Assert.Equal(Samples(2000, 16383), played);
		}

		[Fact]
		public void PlayerExClosesWhileALargeBufferIsStillPlaying()
		{
			PlayerEx player = new PlayerEx(true);
			player.OpenPlayer(AudioCompressionManager.GetPcmFormat(1, 8, 8000));
			// ten headers' worth: three play, the rest waits as the remainder
			player.AddData(new byte[40000]);

			player.ClosePlayer();
			Assert.Equal(DeviceState.Closed, player.State);
			GCHandle[] buffers = (GCHandle[])typeof(PlayerEx).GetField("dataPtr", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(player);
			Assert.All(buffers, handle => Assert.False(handle.IsAllocated));
		}

		static byte[] Samples(params short[] values)
		{
			byte[] bytes = new byte[values.Length * 2];
			Buffer.BlockCopy(values, 0, bytes, 0, bytes.Length);
			return bytes;
		}

		[Fact]
		public void RecorderExDeliversTheMicrophoneTone()
		{
			RecorderEx recorder = new RecorderEx(true);
			recorder.Format = AudioCompressionManager.GetPcmFormat(1, 8, 8000);
			recorder.BufferSizeInMS = 100;
			Assert.Equal(0, recorder.GetMixerNo());
			List<byte[]> data = new List<byte[]>();
			recorder.Data += delegate(object sender, DataEventArgs e) { lock (data) data.Add(e.Data); };
			recorder.StartRecord();
			Thread.Sleep(450);
			recorder.StopRecord();

			Assert.Equal(DeviceState.Closed, recorder.State);
			Assert.True(data.Count >= 3);
			Assert.Equal(800, data[0].Length);
			Assert.Contains(data[0], b => b > 160);
		}

		[Fact]
		public void RecorderByMciSavesTheRecording()
		{
			string path = Path.Combine(Path.GetTempPath(), "obretix-mci-test.wav");
			Recorder recorder = new Recorder();
			Assert.Equal(0, recorder.Open());
			Assert.Equal(0, recorder.Configure(Recorder.Channel.Mono, Recorder.BitsPerSample.Bps16, Recorder.SamplesPerSec.Sps8000));
			Assert.Equal(0, recorder.Record());
			Assert.True(recorder.IsRecording);
			Thread.Sleep(300);
			Assert.Equal(0, recorder.Stop());
			Assert.Equal(0, recorder.Save(path));
			Assert.Equal(0, recorder.Close());
			Assert.NotEqual(0, recorder.Stop());
			Assert.NotEqual("", Recorder.GetErrorString(recorder.Stop()));

			WaveReader wr = new WaveReader(File.OpenRead(path));
			Assert.Equal(16000, AudioCompressionManager.GetWaveFormat(wr.ReadFormat()).nAvgBytesPerSec);
			Assert.InRange(wr.GetDurationInMS(), 290, 1000);
			wr.Close();
		}

		[Fact]
		public void MixerListsLinesAndDrivesTheRecordingSource()
		{
			Assert.Equal(1, Mixer.MixerCount);
			Mixer mixer = new Mixer();
			DestinationLine recording = mixer.GetDestination(Mixer.Recording);
			Assert.Equal(new[] { "Microphone", "Line In" }, Array.ConvertAll(recording.Sources, l => l.Name));
			MixerListControl mux = (MixerListControl)recording.Controls[0];
			Assert.Equal("Line In", mux.Lines[1].Name);
			mux.Value = 1;
			Assert.Equal(1, mux.Value);
			mux.Value = 0;

			MixerControl volume = mixer.GetDestination(Mixer.Playback).Sources[0].Controls[0];
			Assert.IsType<MixerIntControl>(volume);
			volume.Value = 1000;
			Assert.Equal(1000, volume.Value);
		}

		[Fact]
		public void AcmConverterConvertsPcmFormats()
		{
			IntPtr mono8 = AudioCompressionManager.GetPcmFormat(1, 8, 8000);
			AcmConverter ac = new AcmConverter(mono8, AudioCompressionManager.GetPcmFormat(2, 16, 8000), false);
			byte[] stereo16 = ac.Convert(new byte[] { 128, 255, 0 });
			ac.Close();

			Assert.Equal(new short[] { 0, 0, 32512, 32512, -32768, -32768 },
				AudioCompressionManager.RecalculateData(AudioCompressionManager.GetPcmFormat(2, 16, 8000), stereo16, -1));
		}

		[Fact]
		public void SoundLevelMeterDrawsTheTrace()
		{
			SoundLevelMeter meter = new SoundLevelMeter();
			meter.Size = new Size(40, 40);
			meter.Data = new short[] { 0, 32767, 32767, 0 };
			Bitmap bitmap = new Bitmap(40, 40);
			meter.DrawToBitmap(bitmap, new Rectangle(0, 0, 40, 40));

			bool above = false;
			for (int y = 0; y < 15; y++)
				above |= bitmap.GetPixel(15, y).G > 200;
			Assert.True(above);
		}
	}
}
