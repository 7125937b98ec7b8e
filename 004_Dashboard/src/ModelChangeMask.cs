/*
 * The kinds of change RealTimeWorker reports to the window by name: new live data, and the steps
 * of writing it to disk and uploading it by FTP.
 */
internal enum ModelChangeMask
{
    ActiveUsersUpdated,
    DumpingToDisk,
    UploadingDataToFtp
}
