using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ObreTix.Audio
{
	/// <summary>
	/// RecorderEx is a component for sound recording.
	/// </summary>
	[
	Description("RecorderEx is a component for sound recording in PCM, IMA ADPCM, Microsoft ADPCM, CCITT A-Law, CCITT u-Law, GSM 6.10, Windows Media Audio V2, MPEG Layer-3 (mp3) and other wave file format."),
	ToolboxBitmap(typeof(RecorderEx), "Bitmap.RecorderEx.ico"),
	]
	[CLSCompliant(true)]
	public class RecorderEx: Component
	{
		private const int MM_WIM_CLOSE = 0x3BF;
		private const int MM_WIM_DATA = 0x3C0;
		private const int CALLBACK_WINDOW = 0x10000;
		private const int CALLBACK_FUNCTION = 0x30000;
		private const int WAVE_MAPPED = 0x4;

     /// <summary>
		/// Internal variables.
		/// </summary>
		private bool _isConsole;
		private GCHandle 	wh1h, wh2h, wh3h;
		private int		hwi;
		private GCHandle 	WaveData1, WaveData2, WaveData3;
		private bool		stop;
		private int		WaveDataLength;
		private GCHandle	_selfHandle;

    private bool _convertToPcm;                           
    private IntPtr _pcmFormat;                           
    private AcmConverter _ac;

		private RecorderWindow rw;
		/// <summary>
		/// Buffer size in milliseconds
		/// </summary>
    private int bufferSizeInMS = 500;
		/// <summary>
		/// Returns the number of mixer device that is associated with the recorder.
		/// </summary>
		public int GetMixerNo()
		{
			if (_state == DeviceState.Closed)
			{
				//wave in device is closed
				return Mixer.GetMixerNo(this);
			}
			else
			{
				return Mixer.GetMixerNo(hwi, true);
			}
		}
    /// <summary>
    /// Get or sets the size of buffer in milliseconds that is writed from the audo file.
    /// </summary>
    public int BufferSizeInMS
    {
      get
      {
        return bufferSizeInMS;
      }
      set
      {
        bufferSizeInMS = value;
      }
    }
		/// <summary>
		/// WaveApiProc 
		/// </summary>
		private WinApi.waveInProc          m_BufferProc;	// buffer callback
		/// <summary>
		/// WaveHdr structures.
		/// </summary>
		private WinApi.WaveHdr 	wh1 = new WinApi.WaveHdr();
		private WinApi.WaveHdr 	wh2 = new WinApi.WaveHdr();
		private WinApi.WaveHdr 	wh3 = new WinApi.WaveHdr();
		/// <summary>
		/// WAVEFORMATEX pointer.
		/// </summary>
		private IntPtr _Format=IntPtr.Zero;

		/// <summary>
		/// Buffer size.
		/// </summary>
		private int _BufferSize=Helper.MinBuffer;
		/// <summary>
		/// Device state and recorder id.
		/// </summary>
		DeviceState _state;
		private int _RecorderID=-1;
		/// <summary>
		/// Class constructor
		/// </summary>
		public RecorderEx()
			:this(false)
		{
		}
		/// <summary>
		/// Class constructor for console application.
		/// </summary>
		public RecorderEx(bool isConsole)
		{
			wh1h = GCHandle.Alloc(wh1, GCHandleType.Pinned);
			wh2h = GCHandle.Alloc(wh2, GCHandleType.Pinned);
			wh3h = GCHandle.Alloc(wh3, GCHandleType.Pinned);
			
			stop = false;
			_state = DeviceState.Closed;
			_isConsole = isConsole;
		}

    /// <summary>
    /// Gets the time elapsed since recording begins.
    /// </summary>
    /// <param name="time">Time format</param>
    /// <returns>The time elapsed.</returns>
    public long GetPosition(TimeFormat time)
    {
      if (hwi==0)
        return 0L;

      WinApi.MmTime mm = new WinApi.MmTime();
      mm.wType = time;
      CheckInError(WinApi.waveInGetPosition(hwi, out mm, Helper.SizeOfMmTime));
      if (mm.wType == time)
      {
        return mm.ms;
      }
      IntPtr p = _convertToPcm ? _pcmFormat : _Format;
      WaveFormat wf = AudioCompressionManager.GetWaveFormat(p);
      return (mm.ms * 1000L) / wf.nAvgBytesPerSec;
    }

		/// <summary>
		/// Gets the number of audio recorders installed in system.
		/// </summary>
    [
    Description("Gets the number of audio recorders installed in system.")
		]
    public static int RecorderCount
		{
			get{
				return WinApi.waveInGetNumDevs();
			}
		}
		/// <summary>
		/// Gets the recorder name.
		/// </summary>
		/// <param name="index">Recorder index.</param>
		/// <returns>Recorder name.</returns>
		public static string GetRecorderName(int index)
		{
			WinApi.WaveInCaps woCaps = new WinApi.WaveInCaps();
			WinApi.waveInGetDevCaps(index, out woCaps, Helper.SizeOfWaveInCaps);
			return woCaps.szPname;			
		}
		/// <summary>
		/// Returns the current wave format as array of byte.
		/// </summary>
		/// <returns>WAVEFORMATEX struct in array of bytes.</returns>
		public byte[] FormatBytes()
		{
      return AudioCompressionManager.FormatBytes(_Format);
		}
    /// <summary>
    /// Raises the event Open
    /// </summary>
    protected virtual void OnOpen()
    {
      _state = DeviceState.Opened;
      if (Open!=null)
        Open(this, EventArgs.Empty);
    }
    /// <summary>
    /// Raises the event Close
    /// </summary>
    protected virtual void OnClose()
    {
      _state = DeviceState.Closed;
      if (Close != null)
        Close(this, EventArgs.Empty);
    }
    /// <summary>
    /// Raises the event Data
    /// </summary>
    protected virtual void OnData(byte[] data)
    {
      if (Data != null)
      {
        byte[] a = _convertToPcm ? _ac.Convert(data) : data;
        Data(this, new DataEventArgs(a));
      }
    }

		private void RecordData(ref WinApi.WaveHdr aHeader)
		{
			if (stop) return;
			CheckInError( WinApi.waveInAddBuffer(hwi, ref aHeader, Helper.SizeOfWaveHdr) );
		}
		internal static void CheckInError(int err)
		{
			if (err==WinApi.MMSYSERR_NOERROR) return;
			throw new WaveInException(err);
		}
		/// <summary>
		/// Gets and sets pointer to audio format.
		/// </summary>
    [
    DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
    Browsable(false),
    Description("Gets and sets pointer to audio format.")
		]
    public IntPtr Format
		{
      get
      {
        return _Format;
      }
			set
			{
        _Format = value;
        WaveFormat wf = AudioCompressionManager.GetWaveFormat(_Format);
        _convertToPcm = wf.wFormatTag != WinApi.WAVE_FORMAT_PCM && wf.wFormatTag != -2;

        if (_convertToPcm)
        {
          _pcmFormat = AudioCompressionManager.GetCompatibleFormat(_Format, 1);
          if (_ac != null)
          {
            _ac.Close();
            _ac = null;
          }
        }
			}
		}

    ~RecorderEx()
    {
      if (_convertToPcm)
      {
        if (_ac != null)
          _ac.Close();
      }
    }

		/// <summary>
		/// Closes the recorder device.
		/// </summary>
		public void StopRecord()
		{
			//unprepare headers
			stop = true;
			CheckInError(WinApi.waveInReset(hwi));
			_state = DeviceState.Stopped;
			CheckInError(WinApi.waveInUnprepareHeader(hwi, ref wh1, Helper.SizeOfWaveHdr));
			WaveData1.Free();
			CheckInError(WinApi.waveInUnprepareHeader(hwi, ref wh2, Helper.SizeOfWaveHdr));
			WaveData2.Free();
			CheckInError(WinApi.waveInUnprepareHeader(hwi, ref wh3, Helper.SizeOfWaveHdr));
			WaveData3.Free();
			//close the device, this sends the WIM_CLOSE message to the callback.
			CheckInError(WinApi.waveInClose(hwi));
			hwi=0;
			if (_selfHandle.IsAllocated)
				_selfHandle.Free();
			GC.SuppressFinalize(this);//Prevents the finalizer from running.
		}
    /// <summary>
    /// Stops record progress
    /// </summary>
    public void PauseRecord()
    {
      CheckInError(WinApi.waveInStop(hwi));
			_state = DeviceState.Paused;
    }

		/// <summary>
		/// Handles the messages of the wave in device.
		/// </summary>
		/// <param name="uMsg">Message.</param>
		private void WaveInProc(IntPtr hdrvr, int uMsg, GCHandle dwUser, ref WinApi.WaveHdr wavhdr, int dwParam2)
		{
			//run in the other thread. 
			switch (uMsg)
			{
				case MM_WIM_CLOSE:
					OnClose();
					break;
				case MM_WIM_DATA:
					ProcData(ref wavhdr);
					break;
			}
		}
		private void ProcData(ref WinApi.WaveHdr header)
		{
			WriteData(ref header);
			if ((wh1.dwFlags & 1)==1 && !stop)
				RecordData(ref wh1);

			if ((wh2.dwFlags & 1)==1 && !stop)
				RecordData(ref wh2);

			if ((wh3.dwFlags & 1)==1 && !stop)
				RecordData(ref wh3);
		}
		/// <summary>
		/// Starts or resumes recording.
		/// </summary>
		public void StartRecord()
		{
			if (_state == DeviceState.Closed)
			{
        IntPtr p = _convertToPcm ? _pcmFormat : _Format;
        if (_convertToPcm)
        {
          if (_ac == null)
            _ac = new AcmConverter(_pcmFormat, _Format, false);
        }

        WaveDataLength = Helper.GetBufferSizeInMs(p, bufferSizeInMS);
        stop = false;

				WaveData1 = GCHandle.Alloc(new byte[WaveDataLength], GCHandleType.Pinned);
				WaveData2 = GCHandle.Alloc(new byte[WaveDataLength], GCHandleType.Pinned);
				WaveData3 = GCHandle.Alloc(new byte[WaveDataLength], GCHandleType.Pinned);

				if (_isConsole)
				{
					GCHandle g = GCHandle.Alloc(this);
					_selfHandle = g;
					m_BufferProc = new WinApi.waveInProc(WaveInProc);
					int flag = (_RecorderID==-1)? CALLBACK_FUNCTION : CALLBACK_FUNCTION | WAVE_MAPPED;
          CheckInError(WinApi.waveInOpen(out hwi, (uint)_RecorderID, p, m_BufferProc, g, flag));
				}
				else
				{
					rw = new RecorderWindow();
					rw.Close+=new EventHandler(rw_Close);
					rw.Open+=new EventHandler(rw_Open);
					rw.Data += new WinApi.HeaderEventHandler(rw_Data);
					int flag = (_RecorderID==-1)? CALLBACK_WINDOW: CALLBACK_WINDOW | WAVE_MAPPED;
          CheckInError(WinApi.waveInOpen(out hwi, (uint)_RecorderID, p, rw.Handle, IntPtr.Zero, flag));
				}
				//raise the event open
        OnOpen();

				wh1.lpData = WaveData1.AddrOfPinnedObject();
				wh1.dwBufferLength = WaveDataLength;
				wh1.dwUser = IntPtr.Zero;
				wh1.dwFlags = 0;

				wh2.lpData = WaveData2.AddrOfPinnedObject();
				wh2.dwBufferLength = WaveDataLength;
				wh2.dwUser = IntPtr.Zero;
				wh2.dwFlags = 0;

				wh3.lpData = WaveData3.AddrOfPinnedObject();
				wh3.dwBufferLength = WaveDataLength;
				wh3.dwUser = IntPtr.Zero;
				wh3.dwFlags = 0;

				CheckInError(WinApi.waveInPrepareHeader(hwi, ref wh1, Helper.SizeOfWaveHdr));
				CheckInError(WinApi.waveInPrepareHeader(hwi, ref wh2, Helper.SizeOfWaveHdr));
				CheckInError(WinApi.waveInPrepareHeader(hwi, ref wh3, Helper.SizeOfWaveHdr));

				CheckInError(WinApi.waveInAddBuffer(hwi, ref wh1, Helper.SizeOfWaveHdr));
				CheckInError(WinApi.waveInAddBuffer(hwi, ref wh2, Helper.SizeOfWaveHdr));
				CheckInError(WinApi.waveInAddBuffer(hwi, ref wh3, Helper.SizeOfWaveHdr));
			}
			CheckInError(WinApi.waveInStart(hwi));
			_state = DeviceState.InProgress;
		}

		private void rw_Data(object sender, IntPtr hdrPtr)
		{
			WinApi.WaveHdr header = (WinApi.WaveHdr)Marshal.PtrToStructure(hdrPtr, Helper.typeOfWaveHdr);
			
			WriteData(ref header);
			if ((wh1.dwFlags & 1)==1 && !stop)
				RecordData(ref wh1);

			if ((wh2.dwFlags & 1)==1 && !stop)
				RecordData(ref wh2);

			if ((wh3.dwFlags & 1)==1 && !stop)
				RecordData(ref wh3);
		}

		private void WriteData(ref WinApi.WaveHdr header)
		{
			int length = header.dwBytesRecorded;
			if (length > 0)
			{
				byte[] buffer = new byte[length];
        Marshal.Copy(header.lpData, buffer, 0, length);
				OnData(buffer);
      }
		}
		private void rw_Open(object sender, EventArgs e)
		{
			//recorder resource is opened
		}

		private void rw_Close(object sender, EventArgs e)
		{
			OnClose();
		}
    /// <summary>
		/// Gets the state of device.
    /// </summary>
    public DeviceState State
		{
      get
      {
        return _state; 
      }
		}
		/// <summary>
		/// Gets or sets the current recorder. If -1 the system uses suitable recorder.
		/// </summary>
    [
    Description("Gets or sets the current recorder. If -1 the system uses suitable recorder."),
    DefaultValue(-1)
		]
		public int RecorderID
		{
			get
			{
				return _RecorderID; 
			}
			set
			{
				 _RecorderID=value; 
			}
		}

    /// <summary>
    /// Event Open
    /// </summary>
    public event EventHandler Open;
    /// <summary>
    /// Event Close
    /// </summary>
    public event EventHandler Close;
    /// <summary>
    /// Data that is cached from the device.
    /// </summary>
    /// <param name="sender">Sender of the event.</param>
    /// <param name="e">Event data.</param>
    public delegate void DataEventHandler(object sender, DataEventArgs e);
    /// <summary>
    /// Event Data
    /// </summary>
    public event DataEventHandler Data;

    /// <summary>
    /// Recalculate the buffer with using Format.
    /// </summary>
    /// <param name="data">Buffer bytes.</param>
    /// <param name="length">Length of buffer.</param>
    /// <returns>short Array</returns>
    internal short[] RecalculateData(byte[] data, int length)
    {
      IntPtr p = _convertToPcm ? _pcmFormat : _Format;
      return AudioCompressionManager.RecalculateData(p, data, length);
    }
	}
}
