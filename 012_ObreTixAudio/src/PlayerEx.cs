/*
 * Plays audio through the waveOut API by rotating three fixed-size, pinned wave headers that are
 * refilled from a queue of byte buffers. OpenPlayer picks the format the device plays, converting
 * compressed input to a compatible PCM format through an AcmConverter when asked. It then opens
 * the device with either a callback function (console mode) or a PlayerWindow (window mode) and
 * prepares the headers. AddData and AddMixData enqueue data and call AddBuffers, which writes
 * every free header; each completion copies the finished buffer out, refills free headers and
 * raises Done. OpenPlayer must run before data is queued, and ClosePlayer resets, unprepares and
 * closes in that order.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Drawing;

namespace ObreTix.Audio
{
	/// <summary>
	/// The PlayerEx represents an audio player.
	/// The PlayerEx plays an audio format in PCM, IMA ADPCM, 
	/// Microsoft ADPCM, CCITT A-Law, CCITT u-Law, GSM 6.10, Windows Media Audio V2, 
	/// MPEG Layer-3 (mp3) and other wave file format.
	/// </summary>
	[CLSCompliant(true)]
	[ToolboxBitmap(typeof(PlayerEx), "Bitmap.PlayerEx.ico")]
	[Description("PlayerEx is a component for playing sound in PCM, IMA ADPCM, Microsoft ADPCM, " +
	"CCITT A-Law, CCITT u-Law, GSM 6.10, Windows Media Audio V2, MPEG Layer-3 (mp3) and other wave file format.")]
	public class PlayerEx : Component
	{
		/// <summary>
		/// Gets the name of player.
		/// </summary>
		/// <param name="index">Player index.</param>
		/// <returns>Name of player.</returns>
		public static string GetPlayerName(int index)
		{
			// Fills a capabilities structure for the given device index and returns the product
			// name it reports.
			WinApi.WaveOutCaps playerCaps=new WinApi.WaveOutCaps();
			WinApi.waveOutGetDevCaps(index,ref playerCaps,Helper.SizeOfWaveOutCaps);
			return playerCaps.szPname;
		}

		/// <summary>
		/// The playback is complete delegate.
		/// </summary>
		public delegate void DoneEventHandler(object sender, DoneEventArgs e);

		/// <summary>
		/// How many milliseconds each header buffer holds; OpenPlayer turns it into a byte size for
		/// the chosen format, so a change only affects players opened afterwards.
		/// </summary>
		private int bufferSizeInMS = 500;
		#region Properties

		/// <summary>
		/// Gets the number of audio players installed in system.
		/// </summary>
		[Description("Gets the number of audio players installed in system.")]
		public static int PlayerCount
		{
			// Device indexes for PlayerID run from 0 to this count minus one.
			get { return WinApi.waveOutGetNumDevs(); }
		}

		/// <summary>
		/// Fixed at construction: true sends device notifications to WaveOutProc, false to a
		/// PlayerWindow.
		/// </summary>
		private bool _isConsole;

		/// <summary>
		/// Gets or sets the current player.
		/// If -1 the system uses suitable player.
		/// </summary>
		[Description("Gets or sets the current player. If -1 the system uses suitable player.")]
		[DefaultValue(-1)]
		public int PlayerID
		{
			get { return _PlayerID; }
			set { _PlayerID = value; }
		}

		/// <summary>
		/// Changed only by OpenPlayer, StopPlay, PausePlay, ResumePlay and ClosePlayer; AddBuffers
		/// refuses to write while it is Closed.
		/// </summary>
		private DeviceState _state;

		/// <summary>
		/// Gets current device status.
		/// </summary>
		public DeviceState State
		{
			get { return _state; }
		}
		
		#endregion

		/// <summary>
		/// Header flag bits: the device sets WhdrDone when it has finished a buffer, and
		/// waveOutPrepareHeader sets WhdrPrepared.
		/// </summary>
		const int WhdrDone = 1;
		const int WhdrPrepared = 2;
		/// <summary>
		/// Formats with these tags are played as they are; any other tag is converted to PCM when
		/// conversion is requested.
		/// </summary>
		const short PcmFormatTag = 1;
		const short ExtensibleFormatTag = -2;
		/// <summary>
		/// waveOutOpen callback kinds; WaveMapped is added whenever a specific PlayerID is set.
		/// </summary>
		const int CallbackWindow = 0x10000;
		const int CallbackFunction = 0x30000;
		const int WaveMapped = 4;
		/// <summary>
		/// Notification codes for device open, close and buffer done, dispatched in WaveOutProc.
		/// </summary>
		const int MmWomOpen = 0x3BB;
		const int MmWomClose = 0x3BC;
		const int MmWomDone = 0x3BD;
		
		/// <summary>
		/// Device handle; 0 means no device is open, which GetPosition tests and ClosePlayer
		/// restores.
		/// </summary>
		int hwo;
		/// <summary>
		/// Kept in a field so the delegate given to waveOutOpen stays reachable for as long as the
		/// driver may call it.
		/// </summary>
		WinApi.waveOutProc outProc;
		PlayerWindow pw;

		int _PlayerID =-1;
		/// <summary>
		/// Byte capacity of each header buffer, recomputed in OpenPlayer.
		/// </summary>
		int _BufferSize = Helper.MinBuffer;
		/// <summary>
		/// Format the caller passed in; _Format is the one the device plays and equals it unless
		/// conversion is on.
		/// </summary>
		IntPtr _oldFormat;
		IntPtr _Format = IntPtr.Zero;
		bool _convertToPcm;
		
		AcmConverter ac;
		/// <summary>
		/// Percent applied to each buffer in CopyBuffer; 100 skips the volume change entirely.
		/// </summary>
		int volumeScale = 100; 

		/// <summary>
		/// Create PlayerEx.
		/// </summary>
		public PlayerEx() : this(false){}

		/// <summary>
		/// Create PlayerEx.
		/// </summary>
		/// <param name="isConsole">If set to true - console mode otherwise window mode.</param>
		public PlayerEx(bool isConsole)
		{
			// Creates the header structures up front so OpenPlayer only has to attach buffers and
			// prepare them.
			for(int i=0;i<hdrArr.Length;i++)
			{
				hdrArr[i]=new WinApi.WaveHdr();
				hdlArr[i]=GCHandle.Alloc(hdrArr,GCHandleType.Pinned);
			}
			_state=DeviceState.Closed;
			_isConsole=isConsole;
		}

		/// <summary>
		/// Gets position in time format.
		/// </summary>
		/// <param name="time">Time format type.</param>
		/// <returns>Position of the current playback position. </returns>
		public long GetPosition(TimeFormat time)
		{
			// Returns 0 when no device is open, so it can be called before OpenPlayer.
			if(hwo==0) return 0;
			WinApi.MmTime mmt=new WinApi.MmTime();
			mmt.wType=time;

			CheckOutError(WinApi.waveOutGetPosition(hwo,ref mmt,Helper.SizeOfMmTime));

			// The driver may answer in another time format than asked; the value is then treated
			// as a byte count and converted to milliseconds with the average byte rate, e.g. 88200
			// bytes at 176400 bytes per second gives 500.
			if(mmt.wType==time)
				return mmt.ms;
			
			WaveFormat wf=AudioCompressionManager.GetWaveFormat(_Format);
			return (mmt.ms*1000L/wf.nAvgBytesPerSec);
		}

		/// <summary>
		/// Gets pointer to audio format.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Description("Gets pointer to audio format.")]
		public IntPtr Format
		{
			get { return _Format; }
		}
		
		/// <summary>
		/// Open audio player.
		/// </summary>
		/// <param name="format">Pointer to format to be played.</param>
		/// <remarks>Format may be obtained from Reader object method ReadFormat().
		/// The player must be opened before playing. First add to queue buffer for playing
		/// and then call StartPlay().<para></para>
		/// If format is not PCM, then it may be converted to pcm.
		/// </remarks>
		public void OpenPlayer(IntPtr format)
		{
			// The public overload always asks for conversion; PCM input is still played as it is.
			OpenPlayer(format, true);
		}
		
		/// <summary>
		/// Open audio player.
		/// </summary>
		/// <param name="format">Pointer to format to be played.</param>
		/// <param name="convertToPcm">If true original buffer will be converted to pcm. Original buffer must be non pcm.</param>
		/// <remarks>Format may be obtained from Reader object method ReadFormat().
		/// The player must be opened before playing. First add to queue buffer for playing
		/// and then call StartPlay().<para></para>
		/// If format is not PCM, then it may be converted to pcm.
		/// </remarks>
		private void OpenPlayer(IntPtr format, bool convertToPcm)
		{
			WaveFormat wf = AudioCompressionManager.GetWaveFormat(format);
			// Conversion is used only when requested and the tag is neither PCM nor extensible,
			// e.g. an MP3 format gets a converter while a PCM format never does.
			_convertToPcm = convertToPcm && !(wf.wFormatTag==PcmFormatTag || wf.wFormatTag==ExtensibleFormatTag);
			
			_oldFormat = format;
			_Format =  _convertToPcm ? AudioCompressionManager.GetCompatibleFormat(_oldFormat, PcmFormatTag) : format;

			if(_convertToPcm)
				ac = new AcmConverter(_oldFormat, _Format, false);
			
			// Console mode has no message loop, so the driver calls WaveOutProc directly.
			if(_isConsole)
			{
				outProc = new WinApi.waveOutProc(WaveOutProc);
				int flags = _PlayerID == -1 ? CallbackFunction :
					CallbackFunction | WaveMapped;

				CheckOutError(WinApi.waveOutOpen(ref hwo,(uint)_PlayerID,_Format,outProc,IntPtr.Zero,flags));
			}
			else
			{
				// The window's handle receives the device messages and raises them as these three
				// events.
				pw=new PlayerWindow();
				pw.Open+=new EventHandler(pw_Open);
				pw.Done+=new WinApi.HeaderEventHandler(pw_Done);
				pw.Close+=new EventHandler(pw_Close);

				int flags = _PlayerID == -1 ? CallbackWindow :
					CallbackWindow | WaveMapped;
				CheckOutError(WinApi.waveOutOpen(ref hwo,(uint)_PlayerID,_Format,pw.Handle,IntPtr.Zero,flags));
			}
			_state=DeviceState.Opened;
			_BufferSize = Helper.GetBufferSizeInMs(_Format, bufferSizeInMS);

			for(int i=0;i<hdrArr.Length;i++)
			{
				// Each buffer is pinned so its address stays fixed while the driver reads it; the
				// header starts at full size and CopyBuffer shortens dwBufferLength for partial
				// fills.
				byte[] buf=new byte[_BufferSize];
				
				dataPtr[i]=GCHandle.Alloc(buf,GCHandleType.Pinned);
				hdrArr[i].lpData=dataPtr[i].AddrOfPinnedObject();
				hdrArr[i].dwBufferLength=buf.Length;

				CheckOutError(WinApi.waveOutPrepareHeader(hwo,ref hdrArr[i],Helper.SizeOfWaveHdr));
			}
		}

		/// <summary>
		/// The three headers rotate: AddBuffers writes any that are freshly prepared or finished.
		/// </summary>
		WinApi.WaveHdr[] hdrArr = new WinApi.WaveHdr[3];
		GCHandle[] hdlArr = new GCHandle[3];
		GCHandle[] dataPtr = new GCHandle[3];
		/// <summary>
		/// Pending buffers, already in the device format, waiting for a free header.
		/// </summary>
		Queue _queue = new Queue();
		/// <summary>
		/// Remainder of a queued buffer larger than one header; WriteBuffer drains it before
		/// dequeuing the next buffer.
		/// </summary>
		byte[] temp = new byte[0];
		
		private void pw_Open(object sender, EventArgs e)
		{
			OnOpen();
		}
		
		private void pw_Done(object sender, IntPtr hdrPtr)
		{
			// Copies the finished buffer out before AddBuffers can overwrite the header, then
			// refills, then raises Done, so IsPlayingEnd sees the headers just written.
			WinApi.WaveHdr whdr = (WinApi.WaveHdr)Marshal.PtrToStructure(hdrPtr, Helper.typeOfWaveHdr);
			byte[] buffer = new byte[whdr.dwBufferLength];
			Marshal.Copy(whdr.lpData, buffer, 0, whdr.dwBufferLength);

			AddBuffers();
			OnDone(buffer);
		}
		
		private void pw_Close(object sender, EventArgs e)
		{
			GC.Collect();
			OnClose();
		}
		
		private void AddBuffers()
		{
			// After ClosePlayer there is no device handle, so no header may be written.
			if(State == DeviceState.Closed) return;
			
			for(int i=0;i < hdrArr.Length;i++)
			{
				// A header is free when the device has set its done bit or when it is prepared and
				// never written (flags exactly WhdrPrepared); a header still queued on the device
				// carries other bits and is skipped.
				if(((hdrArr[i].dwFlags & WhdrDone) == WhdrDone) || hdrArr[i].dwFlags == WhdrPrepared)
					WriteBuffer(i);
			}
		}
		
		private void WriteBuffer(int i)
		{
			// Dequeues only when no remainder is pending; an empty dequeued buffer leaves the
			// header unwritten.
			if(temp.Length==0)
			{
				if(_queue.Count>0)
				{
					temp=(byte[])_queue.Dequeue();
					if(temp.Length==0) return;
				}
				else return;
			}

			// Fits in one header: copies all of it and clears the remainder.
			if(temp.Length<=_BufferSize)
			{
				CopyBuffer(i,temp,temp.Length);
				temp = new byte[0];
			}
			else
			{
				// Too large: fills the header with the first _BufferSize bytes and keeps the rest,
				// e.g. 1200 bytes with 500-byte headers leave 700, then 200 on the next calls.
				byte[] tmp = temp;
				CopyBuffer(i,tmp,_BufferSize);
				byte[] newbuffer = new byte[tmp.Length-_BufferSize];
				Buffer.BlockCopy(tmp, _BufferSize, newbuffer, 0, tmp.Length- _BufferSize);
				temp = newbuffer;
			}

			// Hands the header to the device; waveOutWrite clears the done bit, so AddBuffers
			// skips this header until it finishes.
			CheckOutError(WinApi.waveOutWrite(hwo, ref hdrArr[i], Helper.SizeOfWaveHdr));
		}

		private void CopyBuffer(int i, byte[] buffer, int bufferSize)
		{
			// The volume change covers the whole source array, though only bufferSize bytes are
			// copied.
			byte[] tmp = (volumeScale == 100) ? buffer : AudioCompressionManager.ChangeVolume(_Format, buffer, volumeScale);
			Marshal.Copy(tmp, 0, hdrArr[i].lpData, bufferSize);
			// Tells the device how many bytes of the fixed buffer to play.
			hdrArr[i].dwBufferLength=bufferSize;
		}
		
		/// <summary>
		/// Gets or sets volume scale.
		/// The 0 is min vol and 100 is max vol.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int VolumeScale
		{
			get { return volumeScale; }
			set { volumeScale = value; }
		}
		
		/// <summary>
		/// Calling this function the file starts to play.
		/// </summary>
		public void StartPlay()
		{
			// Does the same step AddData and AddMixData already take after each enqueue, so
			// playback begins as soon as data and a free header exist.
			AddBuffers();
		}


		/// <summary>
		/// Adds array of buffers to play in queue.
		/// </summary>
		/// <param name="data">Array of buffers in queue.</param>
		public void AddMixData(params byte[][] data)
		{
			int len=data.Length;
			// Each input is converted to the device format first, then all are mixed into one
			// queued buffer, telling Mix whether samples are 8-bit.
			byte[][] converted = new byte[len][];
			for(int i=0;i<len;i++)
				converted[i]=_convertToPcm ? ac.Convert(data[i]) : data[i];
			
			WaveFormat wf = AudioCompressionManager.GetWaveFormat(_Format);
			byte[] data2 = AudioCompressionManager.Mix(wf.wBitsPerSample == 8, converted);
			_queue.Enqueue(data2);
			AddBuffers();
		}
		
		/// <summary>
		/// Adds buffer to play in queue.
		/// </summary>
		/// <param name="data">Buffer to queue.</param>
		public void AddData(byte[] data)
		{
			// Null or empty input is ignored, so no empty buffer is queued from here.
			if(data==null || data.Length<=0)
				return;
			
			// Converting before queuing keeps the queue and the remainder always in the device
			// format.
			byte[] converted=_convertToPcm ? ac.Convert(data) : data;
			
			_queue.Enqueue(converted);
			AddBuffers();
		}

		#region Events

		/// <summary>
		/// Is raised if player is opened.
		/// </summary>
		public event System.EventHandler Open;

		/// <summary>
		/// Is raised if player is closed.
		/// </summary>
		public event System.EventHandler Close;

		/// <summary>
		/// Occurs when the playback is complete.
		/// </summary>
		public event DoneEventHandler Done;

		/// <summary>
		/// Raises the Open event.
		/// </summary>
		protected virtual void OnOpen()
		{
			if(Open!=null)
				Open(this, EventArgs.Empty);
		}

		/// <summary>
		/// Raises the Close event.
		/// </summary>
		protected virtual void OnClose()
		{
			if(Close != null)
				Close(this, EventArgs.Empty);
		}

		/// <summary>
		/// Raises the Done event.
		/// </summary>
		/// <param name="data">Buffer.</param>
		protected virtual void OnDone(byte[] data)
		{
			if(Done != null)
				Done(this, new DoneEventArgs(data,IsPlayingEnd()));
		}

		private bool IsPlayingEnd()
		{
			// Playback counts as ended only when the queue is empty and every header is either
			// unused (flags 0, or prepared and never written) or done.
			if(_queue.Count>0) return false;
			foreach(WinApi.WaveHdr whdr in hdrArr)
			{
				if(whdr.dwFlags != 0 && whdr.dwFlags != WhdrPrepared && (whdr.dwFlags & WhdrDone) != WhdrDone)
					return false;
			}
			return true;
		}
		#endregion

		private void WaveOutProc(int hwo, int uMsg, int dwInstance, IntPtr hdr, int dwParam2)
		{
			// Maps each console-mode driver message onto the same handlers the window path uses.
			switch(uMsg)
			{
				case MmWomOpen:
					OnOpen();
					break;
				case MmWomClose:
					OnClose();
					break;
				case MmWomDone:
					pw_Done(this,hdr);
					break;
			}
		}
		#region Play

		/// <summary>
		/// Closes player.
		/// </summary>
		public void ClosePlayer()
		{
			// Returns at once when already closed, so repeated calls do nothing.
			if(State == DeviceState.Closed)
				return;
			
			if(_convertToPcm)
				ac.Close();
				
			// Reset returns every header to the application, which unprepare needs, and the device
			// is closed only after all headers are unprepared.
			StopPlay();
			for(int i=0;i < hdrArr.Length;i++)
			{
				CheckOutError(WinApi.waveOutUnprepareHeader(hwo, ref hdrArr[i], Helper.SizeOfWaveHdr));
				// OpenPlayer pins a new buffer for each header.
				dataPtr[i].Free();
			}
			
			CheckOutError(WinApi.waveOutClose(hwo));
			_state=DeviceState.Closed;
			// Clears the remainder, the handle and the queue so a later OpenPlayer starts empty.
			temp = new byte[0];
			hwo = 0;
			_queue.Clear();
		}

		/// <summary>
		/// Stops playback.
		/// </summary>
		internal void StopPlay()
		{
			// Clearing the queue and the remainder first leaves nothing for a refill that the
			// reset's done notifications trigger.
			_queue.Clear();
			temp = new byte[0];
			CheckOutError(WinApi.waveOutReset(hwo));
			_state = DeviceState.Stopped;
		}

		/// <summary>
		/// Pauses playback.
		/// </summary>
		public void PausePlay()
		{
			CheckOutError(WinApi.waveOutPause(hwo));
			// Set only after the call succeeds, because CheckOutError throws on failure.
			_state = DeviceState.Paused;
		}
		
		/// <summary>
		/// Sets playback to resume.
		/// </summary>
		public void ResumePlay()
		{
			CheckOutError(WinApi.waveOutRestart(hwo));
			_state = DeviceState.InProgress;
		}
		#endregion

		#region Player volume and mixer
		
		/// <summary>
		/// Set player volume.
		/// </summary>
		/// <param name="leftVolume">Left channel volume.</param>
		/// <param name="rightVolume">Right channel volume.</param>
		/// <remarks>Min value is 0, max value is 65535.</remarks>
		public void SetVolume(int leftVolume, int rightVolume)
		{
			// Each channel is clamped to 0..65535 and packed with right in the high word and left
			// in the low word, e.g. left 65535 and right 0 give 0x0000FFFF; the device is
			// addressed by PlayerID.
			ushort lvol = (ushort)(leftVolume < 0 ? 0 : leftVolume > 65535 ? 65535 : leftVolume);
			ushort rvol = (ushort)(rightVolume < 0 ? 0 : rightVolume > 65535 ? 65535 : rightVolume);
			uint volume = (uint)(rvol * 65536 | lvol);

			CheckOutError(WinApi.waveOutSetVolume(_PlayerID, volume));
		}

		/// <summary>
		/// Get player volume.
		/// </summary>
		/// <param name="leftVolume">Left channel volume.</param>
		/// <param name="rightVolume">Right channel volume.</param>
		/// <remarks>Min value is 0, max value is 65535.</remarks>
		public void GetVolume(ref int leftVolume, ref int rightVolume)
		{
			uint volume = 0;
			CheckOutError(WinApi.waveOutGetVolume(_PlayerID, ref volume));
			// Splits the value the same way SetVolume packs it: the low word becomes left, the
			// high word right.
			byte[] vol = BitConverter.GetBytes(volume);
			leftVolume = BitConverter.ToUInt16(vol, 0);
			rightVolume = BitConverter.ToUInt16(vol, 2);
		}
		#endregion

		#region Errors
		internal static void CheckOutError(int err)
		{
			// Zero means success; any other code becomes a WaveOutException, so every checked call
			// either succeeds or throws.
			if(err == 0)
				return;
			throw new WaveOutException(err);
		}
		#endregion
		
		/// <summary>
		/// Gets mixer ID based on wavePlayer.
		/// </summary>
		/// <returns>Mixer ID or -1.</returns>
		public int GetMixerNo()
		{
			// A closed player is matched through the player object, an open one through its device
			// handle.
			if(State == DeviceState.Closed)
				return Mixer.GetMixerNo(this);

			return Mixer.GetMixerNo(hwo, false);
		}
		
		/// <summary>
		/// Read only by OpenPlayer, so set it before opening.
		/// </summary>
		public int BufferSizeInMS
		{
			get { return bufferSizeInMS; }
			set { bufferSizeInMS = value; }
		}
		
	}	// Player class
}	// namespace
