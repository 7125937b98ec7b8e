namespace BriveZo.Business.Parsing.Server
{
    /// <summary>Where a listener is</summary>
    public class UserLocation
    {
    }
}
