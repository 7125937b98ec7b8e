using System;

namespace BriveZo.Business.Domain {

    [Serializable()]
    public enum RealTimeMode {
        LogFile = 1,
        Xml = 2
    }
}
