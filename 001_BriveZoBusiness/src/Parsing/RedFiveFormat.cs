namespace BriveZo.Business.Parsing
{
    /// <summary>Red5's W3C access log; its fields come from its fields directive</summary>
    internal class RedFiveFormat : W3CRecordFormat
    {
        public RedFiveFormat()
            : base(null, ' ')
        {
        }
    }
}
