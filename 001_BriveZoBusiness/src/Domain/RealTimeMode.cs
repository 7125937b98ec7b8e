using System;

namespace BriveZo.Business.Domain {

    [Serializable()]
    public enum RealTimeMode {
        LogFile = 1,
        Xml = 2,

        // Other names callers use for the same modes
        Archive = LogFile,
        Live = Xml
    }
}
