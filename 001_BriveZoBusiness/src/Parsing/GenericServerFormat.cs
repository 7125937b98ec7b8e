namespace BriveZo.Business.Parsing
{
    /// <summary>A W3C log whose fields come from its fields directive</summary>
    internal class GenericServerFormat : W3CRecordFormat
    {
        public GenericServerFormat()
            : base(null, ' ')
        {
        }
    }
}
