/*
 * Kinds of FTP task with display text in Description attributes; numbering starts at 1, leaving 0
 * unnamed.
 */
using System.ComponentModel;

namespace BriveZo.Business.Domain {

    /// <summary>Ftp Task types</summary>
    public enum FtpTaskType {

        [Description("Upload")]
        Upload = 1,

        [Description("Download")]
        Download = 2,

        [Description("Delete file")]
        Delete = 3,

        [Description("Local file, no transfer")]
        NotRemote = 4
    }
}
