namespace BriveZo.Business.Utilities {

    // <summary>A response was read from server</summary>
    public delegate void ResponseReadEventHandler(object sender, FtpWrapperEventArgs e);
}
