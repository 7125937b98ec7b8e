namespace BriveZo.Dashboard.Model {
    using System;

    #region Server State

    /// <summary>
    /// The different states that are possible for a server to have.
    /// </summary>
    public enum ServerState {
        /// <summary>
        /// It was not possible to determine the server's state.
        /// </summary>
        Unknown = 0, 

        /// <summary>
        /// The server is not currently reachable.
        /// </summary>
        Unreachable = 1, 

        /// <summary>
        /// The server is currently down.
        /// </summary>
        Down = 2, 

        /// <summary>
        /// The server is up and available.
        /// </summary>
        Up = 3
    }
    #endregion

    #region Stream Encodings

    /// <summary>
    /// The encoding sources that are possibly used when dealing with
    /// passing pieces of date around in Icecast.
    /// </summary>
    public enum StreamEncodings {
        /// <summary>
        /// The source encoding is unknown.
        /// </summary>
        Unknown = 0, 

        /// <summary>
        /// the source encoding is something other than the known default
        /// encodings.
        /// </summary>
        Others = 1, 

        /// <summary>
        /// The server encoding is set to the mp3 format.
        /// </summary>
        Mp3 = 2, 

        /// <summary>
        /// The server encoding is set to aacPlus
        /// </summary>
        Aacplus = 3
    }
    #endregion

    #region Player Platforms

    /// <summary>
    /// The platforms that the client software runs on.
    /// </summary>
    public enum PlayerPlatform {
        /// <summary>
        /// This client software is running on a standard PC or laptop.
        /// </summary>
        Computer = 1, 

        /// <summary>
        /// This client software is running on a mobile or smart phone.
        /// </summary>
        Phone = 2, 

        /// <summary>
        /// This client software is running in a car sound system.
        /// </summary>
        Car = 3, 

        /// <summary>
        /// This client sotware is running on an appliance such as kitchen or
        /// cleaning device.
        /// </summary>
        Appliance = 4, 

        /// <summary>
        /// This client software is running on an internet connected
        /// multimedia device.
        /// </summary>
        Link = 5, 

        /// <summary>
        /// This client sotware is running on a ultra portable device.
        /// </summary>
        Portable = 6, 

        /// <summary>
        /// This clent software is running on hardware that can not
        /// be determined.
        /// </summary>
        Other = 50, 

        /// <summary>
        /// It is not possible to determine the client software's platform.
        /// </summary>
        Unknown = 99
    }
    #endregion

    #region Player Type

    /// <summary>
    /// The defined systems that access and use stream data.
    /// </summary>
    public enum PlayerTypes {
        /// <summary>
        /// The system is a player that consumes streaming data.
        /// </summary>
        Player = 1, 

        /// <summary>
        /// This system is a device or tool that will copy and store the
        /// streaming data.
        /// </summary>
        Ripper = 2, 

        /// <summary>
        /// This system is a standard web browser that will access the stream.
        /// </summary>
        Browser = 3, 

        /// <summary>
        /// This system has been identified as being a web spider.
        /// </summary>
        Spider = 4, 

        /// <summary>
        /// This system is a directory service.
        /// </summary>
        Directory = 5, 

        /// <summary>
        /// This system is of a type that is identified, but is not
        /// one defined here.
        /// </summary>
        Other = 50, 

        /// <summary>
        /// It is not possible to determine the nature of this system.
        /// </summary>
        Unknown = 99
    }
    #endregion

    #region Real Time Mode

    /// <summary>
    /// The mechanics of how to read data in as close to real time as is
    /// possible.
    /// </summary>
    public enum RealTimeMode {
        /// <summary>
        /// Real time stream requests are gathered from the most 
        /// recent entries in the log file.
        /// </summary>
        LogFile = 1, 

        /// <summary>
        /// Real time stream requests are gathered from XML data 
        /// that has been fed into the database as near real time as 
        /// possible.
        /// </summary>
        Xml = 2
    }
    #endregion
}
