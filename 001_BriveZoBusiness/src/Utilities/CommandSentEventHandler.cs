namespace BriveZo.Business.Utilities {

    // <summary>A commande was sent to server and response was sent back</summary>
    public delegate void CommandSentEventHandler(object sender, FtpWrapperEventArgs e);
}
