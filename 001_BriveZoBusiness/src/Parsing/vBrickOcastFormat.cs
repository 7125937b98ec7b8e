namespace BriveZo.Business.Parsing
{
    /// <summary>vBrick's W3C access log; its fields come from its fields directive</summary>
    internal class vBrickOcastFormat : W3CRecordFormat
    {
        public vBrickOcastFormat()
            : base(null, ' ')
        {
        }
    }
}
