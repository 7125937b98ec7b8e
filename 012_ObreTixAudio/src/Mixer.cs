/*
 * Wraps one system mixer device as a component. Setting MixerNo reads the device's caps and name,
 * then reopens a mixer handle that reports to a hidden MixerWindow. That window's control-change
 * messages are re-raised as ControlChange with the mixer as sender, and Dispose closes both the
 * handle and the window. Static members count mixers, read their names, and map a wave device id
 * to its mixer id by briefly opening a wave device and a mixer.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace ObreTix.Audio
{
	/// <summary>
	/// Mixer allows to enumerate all mixers in the system and
	/// get mixer caps, control/line info by its handle.
	/// </summary>
	[ToolboxBitmap(typeof (Mixer), "Bitmap.Mixer.bmp"), CLSCompliant(true)]
	public  class Mixer : System.ComponentModel.Component
	{
        public delegate void ControlChangeEventHandler(object sender, ControlChangeEventArgs e);

        //mixer id
        private int _MixerNo;
        /// <summary>
        /// Handle returned by mixerOpen, or 0 while none is open. MixerID returns this handle, not
        /// the device index.
        /// </summary>
        private int fMixerHandle;

        /// <summary>
        /// Occur when mixer control taked on new value.
        /// </summary>
        public event ControlChangeEventHandler ControlChange;
        private MixerWindow _callbackWindow;

        private WinApi.MIXERCAPS caps;
        
        private string _mixerName;
        /// <summary>
        /// Tests if selected mixer is playback default mixer
        /// </summary>
        public static readonly int Playback = 4;
        /// <summary>
        /// Tests if selected mixer is record default mixer
        /// </summary>
        public static readonly int Recording = 7;

        internal static int GetMixerNo(PlayerEx playerEx)
        {
            return GetMixerNo(playerEx.PlayerID, false);
        }

        internal static int GetMixerNo(RecorderEx recorderEx)
        {
            return GetMixerNo(recorderEx.RecorderID, true);
        }

        /// <summary>
        /// Returns the mixer id for a wave device, or -1 when no format matches. The wave device
        /// and the mixer are opened only to learn the id, and the finally block closes them again.
        /// </summary>
        internal static int GetMixerNo(int deviceId, bool isRecorder)
        {
            int hWaveDevice = 0;
            int hMixer = 0;

            try
            {
                // open to collect accessible mixer
                WaveFormat wf = new WaveFormat();
                // A small 8 kHz mono 8-bit PCM format is used only so the wave device can be
                // opened. The first matching format from the compression manager supplies the
                // handle.
                wf.wFormatTag = WinApi.WAVE_FORMAT_PCM;
                wf.nChannels = 1;
                wf.nSamplesPerSec = 8000;
                wf.wBitsPerSample = 8;

                FormatDetails[] fl = AudioCompressionManager.GetFormatList(wf);
                if (fl.Length == 0)
                    return -1;
                IntPtr format = fl[0].FormatHandle;

                // WAVE_MAPPED unless the wave mapper itself is used
                int option = (deviceId == WinApi.WaveMapper) ? WinApi.CALLBACK_NULL : 4;
                if (isRecorder)
                    RecorderEx.CheckInError(
                        WinApi.waveInOpen(out hWaveDevice, (uint)deviceId, format, IntPtr.Zero, IntPtr.Zero, option));
                else
                    PlayerEx.CheckOutError(
                        WinApi.waveOutOpen(ref hWaveDevice, (uint)deviceId, format, IntPtr.Zero, IntPtr.Zero, option));

                // Opening by wave handle with the in or out object flag lets the system pick the
                // mixer attached to that device.
                if (isRecorder)
                    CheckMixerError(
                        WinApi.mixerOpen(ref hMixer, hWaveDevice, (IntPtr)0, IntPtr.Zero,
                                         WinApi.MIXER_OBJECTF.MIXER_OBJECTF_HWAVEIN));
                else
                    CheckMixerError(
                        WinApi.mixerOpen(ref hMixer, hWaveDevice, (IntPtr)0, IntPtr.Zero,
                                         WinApi.MIXER_OBJECTF.MIXER_OBJECTF_HWAVEOUT));

                // get the accessible mixer id
                CheckMixerError(WinApi.mixerGetID(hMixer, ref deviceId, WinApi.MIXER_OBJECTF.MIXER_OBJECTF_MIXER));
                // mixerGetID overwrote deviceId with the mixer id, so the value returned is that
                // id, not the wave device index passed in.
                return deviceId;
            }
            finally
            {
                // dummy, only for the opening
                if (hMixer != 0)
                    WinApi.mixerClose(hMixer);
                // A handle that is still 0 means its open never succeeded, so only handles that
                // were actually opened get closed, mixer first.
                if (hWaveDevice != 0)
                {
                    if (isRecorder)
                        WinApi.waveInClose(hWaveDevice);
                    else
                        WinApi.waveOutClose(hWaveDevice);
                }
            }
        }

		public Mixer()
		{
			// Going through the setter opens mixer 0 and creates the callback window as soon as
			// the component is constructed.
			MixerNo = 0;
		}

        public static string GetMixerName(int index)
        {
            WinApi.MIXERCAPS caps = GetMixerCaps(index);
            return caps.szPname;
        }

        private static WinApi.MIXERCAPS GetMixerCaps(int index)
        {
            WinApi.MIXERCAPS caps = new WinApi.MIXERCAPS();
            // get necessary info from MIXERCAPS
            WinApi.mixerGetDevCaps((uint)index, ref caps, Helper.SizeOfMIXERCAPS);
            return caps;
        }

        public static int MixerCount
        {
            get
            {
                return WinApi.mixerGetNumDevs();
            }
        }

		/// <summary>
		/// Return the id of mixer
		/// </summary>
        [System.ComponentModel.Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int MixerID
		{
			get
			{
				return fMixerHandle;
			}
		}

		/// <summary>
		/// Get or set current mixer
		/// </summary>
		[System.ComponentModel.DefaultValue(0)]
		public int MixerNo
		{
			get
			{
                return _MixerNo;
			}
			set
			{
                _MixerNo = value;

				//get mixer caps
				caps = new WinApi.MIXERCAPS();
				//get necessary info from MIXERCAPS
				WinApi.mixerGetDevCaps((uint)_MixerNo, ref caps, Helper.SizeOfMIXERCAPS);
                _mixerName = caps.szPname;
				//open mixer's handle
				//create window for getting callback messages
                if (fMixerHandle != 0)
                {
                    WinApi.mixerClose(fMixerHandle);
                    fMixerHandle = 0;
                }
                // The window is created and subscribed once and then reused for later devices, so
                // ControlChange is never wired twice.
                if (_callbackWindow == null)
                {
                    _callbackWindow = new MixerWindow();
                    _callbackWindow.ControlChange += new ControlChangeEventHandler(_callbackWindow_ControlChange);
                }
                IntPtr window = _callbackWindow.Handle;
                // CALLBACK_WINDOW makes the mixer post its change messages to this window handle,
                // and MixerWindow.WndProc turns them into events.
                WinApi.mixerOpen(ref fMixerHandle, _MixerNo,  window, (IntPtr)0, WinApi.MIXER_OBJECTF.MIXER_OBJECTF_MIXER | WinApi.MIXER_OBJECTF.CALLBACK_WINDOW);
			}
		}

        public string MixerName
        {
            get { return _mixerName;}
        }


		internal static void CheckMixerError(int err)
		{
            if (err == WinApi.MMSYSERR_NOERROR)
                return;
            else
                throw new MixerException(err);
		}

		/// <summary>
		/// return needed destination line
		/// </summary>
		/// <param name="lineType">0 - undefined, 2 - speakers etc.</param>
		/// <returns>destination line</returns>
		public DestinationLine GetDestination(int lineType)
		{
            WinApi.MIXERLINE mixerLine = new WinApi.MIXERLINE();
			// cbStruct must hold the structure size before the call. The lookup uses the device
			// index _MixerNo, while the returned line gets the open handle plus the destination
			// index and connection count that were filled in.
			mixerLine.cbStruct = Helper.SizeOfMIXERLINE;
            mixerLine.dwComponentType = (WinApi.MIXERLINE_COMPONENTTYPE)lineType;
            CheckMixerError(WinApi.mixerGetLineInfo( (uint)_MixerNo, ref mixerLine, WinApi.MIXER_GETLINEINFOF_COMPONENTTYPE));

			return new DestinationLine(mixerLine, this.fMixerHandle, mixerLine.dwDestination, mixerLine.cConnections);
		}

        protected override void Dispose(bool disposing)
        {
            // The unmanaged mixer handle is closed on both the Dispose and finalizer paths. The
            // window, a managed object, is disposed only when disposing is true.
            if (fMixerHandle != 0)
            {
                WinApi.mixerClose(fMixerHandle);
                fMixerHandle = 0;
            }
            if (disposing && _callbackWindow != null)
            {
                _callbackWindow.Dispose();
                _callbackWindow = null;
            }
            base.Dispose(disposing);
        }

        protected virtual void OnControlChange(int mixerID, int controlID)
        {
            if (ControlChange != null)
                ControlChange(this, new ControlChangeEventArgs(mixerID, controlID));
        }

        /// <summary>
        /// Re-raises the window's event so subscribers see the Mixer as sender, not the internal
        /// window.
        /// </summary>
        void _callbackWindow_ControlChange(object sender, ControlChangeEventArgs e)
        {
            OnControlChange(e.MixerID, e.ControlID);
        }
	}
}
