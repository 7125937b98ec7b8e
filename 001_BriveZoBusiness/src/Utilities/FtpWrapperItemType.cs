namespace BriveZo.Business.Utilities {
    /// <summary>Type of item retrieved</summary>
    public enum FtpWrapperItemType {

        /// <summary>A directory</summary>
        Directory = 0,

        /// <summary>A file</summary>
        File = 1
    }
}
