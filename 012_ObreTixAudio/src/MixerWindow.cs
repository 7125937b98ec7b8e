/*
 * A hidden native window receives mixer callback messages and raises ControlChange, taking the
 * mixer id from WParam and the control id from LParam; line-change messages are ignored. Alongside
 * it, WaveOutException turns a waveOut error code into its system message text.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Security.Permissions;
using ObreTix.Audio;

namespace ObreTix.Audio
{
    internal class MixerWindow : NativeWindow, IDisposable
    {
        public event Mixer.ControlChangeEventHandler ControlChange;

        public MixerWindow()
        {
            CreateParams param = new CreateParams();
            param.Caption = string.Empty; // Mono's X11 window creation refuses a null caption
            CreateHandle(param);
        }

        /// <summary>
        /// DestroyHandle runs only while a handle exists, so a second Dispose call does nothing.
        /// </summary>
        public void Dispose()
        {
            if (Handle != IntPtr.Zero)
            {
                DestroyHandle();
            }
        }

        [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
        protected  override void WndProc(ref Message m)
        {

            switch (m.Msg)
            {
                case WinApi.MM_MIXM_CONTROL_CHANGE:
                    OnControlChange(m.WParam.ToInt32(), m.LParam.ToInt32());
                    break;
                case WinApi.MM_MIXM_LINE_CHANGE:
                    break;
            }
            // Every message, handled or not, still reaches default processing.
            base.WndProc (ref m);
        }
        protected virtual void OnControlChange(int mixerID, int controlID)
        {
            if (ControlChange != null)
                ControlChange(this, new ControlChangeEventArgs(mixerID, controlID));
        }
    }

    [Serializable()]
    public class WaveOutException : AudioException
    {
        /// <summary>
        /// The code is kept raw; Message looks up its text again on every read.
        /// </summary>
        private int _errorCode;
        public WaveOutException(int errorCode)
        {
            _errorCode = errorCode;
        }
        public int ErrorCode
        {
            get
            {
                return _errorCode;
            }
        }
        public override string Message
        {
            get
            {
                // The system text is written into a 256-character buffer and cut to that length.
                int MAXERRORLENGTH = 256;
                System.Text.StringBuilder er = new System.Text.StringBuilder(MAXERRORLENGTH);
                WinApi.waveOutGetErrorText(_errorCode, er, MAXERRORLENGTH);
                return er.ToString();
            }
        }
    }
}
