namespace BriveZo.Business.Parsing.Server
{
    /// <summary>Where a listener is, as the reference locations tell from its address</summary>
    public class UserLocation
    {
        public string CountryCode { get; set; }

        public string CountryName { get; set; }

        public string City { get; set; }
    }
}
