/*
 * Handler for transfer progress, receiving the sender and its FtpWrapperEventArgs.
 */
namespace BriveZo.Business.Utilities {

    public delegate void TransferProgressEventHandler(object sender, FtpWrapperEventArgs e);
}
