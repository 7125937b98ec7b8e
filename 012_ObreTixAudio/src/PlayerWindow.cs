using System;
using System.Windows.Forms;
using System.Security.Permissions;

namespace ObreTix.Audio
{
	/// <summary>
	/// Window that receives the waveform-audio output messages of PlayerEx in window mode.
	/// </summary>
	internal class PlayerWindow : NativeWindow, IDisposable
	{
		private const int MM_WOM_OPEN = 0x3BB;
		private const int MM_WOM_CLOSE = 0x3BC;
		private const int MM_WOM_DONE = 0x3BD;

		public event EventHandler Open;
		public event EventHandler Close;
		public event WinApi.HeaderEventHandler Done;

		internal PlayerWindow()
		{
			CreateParams cp = new CreateParams();
			cp.Caption = string.Empty;
			this.CreateHandle(cp);
		}

		[PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
		protected override void WndProc(ref Message m)
		{
			switch (m.Msg)
			{
				case MM_WOM_OPEN:
					if (Open != null)
						Open(this, EventArgs.Empty);
					break;
				case MM_WOM_CLOSE:
					if (Close != null)
						Close(this, EventArgs.Empty);
					break;
				case MM_WOM_DONE:
					if (Done != null)
						Done(this, m.LParam);
					break;
			}
			base.WndProc(ref m);
		}

		public void Dispose()
		{
			if (Handle != IntPtr.Zero)
				DestroyHandle();
		}
	}
}
