using System;

namespace BriveZo.Business.Utilities
{
    /// <summary>Event data of the FTP wrapper's events</summary>
    public class FtpWrapperEventArgs : EventArgs
    {
    }
}
