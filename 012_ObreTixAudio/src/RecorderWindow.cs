/*
 * Provides a hidden native window that turns waveform-input window messages into Open, Close and
 * Data events. The constructor creates the handle with default CreateParams so that messages can
 * arrive, and Dispose destroys it.
 */
using System;
using System.Windows.Forms;
using System.Security.Permissions;
namespace ObreTix.Audio
{
    #region RecorderWindow
    internal class RecorderWindow : NativeWindow, IDisposable
    {
        #region Variables
        public event EventHandler Open;
        public event EventHandler Close;
        public event WinApi.HeaderEventHandler Data;
        #endregion

        #region Methods
        protected virtual void OnOpen()
        {
            if (Open != null)
                Open(this, EventArgs.Empty);
        }
        protected virtual void OnClose()
        {
            if (Close != null)
                Close(this, EventArgs.Empty);
        }
        protected virtual void OnData(IntPtr headerPtr)
        {
            if (Data != null)
                Data(this, headerPtr);
        }
        #endregion

        internal RecorderWindow()
        {
            CreateParams cp = new CreateParams();
            // Creating the handle here lets the window receive messages from the moment it is
            // constructed.
            this.CreateHandle(cp);
        }

        [PermissionSet(SecurityAction.Demand, Name="FullTrust")]
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case 0x03be: // MM_WIM_OPEN
                    OnOpen();
                    break;
                case 0x03bf: // MM_WIM_CLOSE
                    OnClose();
                    break;
                case 0x03c0: // MM_WIM_DATA
                    // LParam is passed to Data handlers unchanged as the header pointer.
                    OnData(m.LParam);
                    break;
            }
            // Every message, handled or not, still goes to the default window procedure.
            base.WndProc (ref m);
        }
        #region IDisposable Members

        public void Dispose()
        {
            // Destroys only an existing handle, so a repeated Dispose does nothing.
            if (Handle != IntPtr.Zero)
                DestroyHandle();
        }
        #endregion
    }
    #endregion
}
