namespace BriveZo.Business.Parsing
{
    /// <summary>Parser of the access logs of a server, in the record format the server writes</summary>
    public class GenericW3CParser : W3CBaseParser
    {
        /// <summary>A parser of W3C logs that name their fields in a fields directive</summary>
        public GenericW3CParser()
            : base(new GenericServerFormat(), null)
        {
        }

        internal GenericW3CParser(W3CRecordFormat format, string mount)
            : base(format, mount)
        {
        }
    }
}
