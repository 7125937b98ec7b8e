using System.Collections.Generic;

namespace BriveZo.Business.Parsing
{
    /// <summary>One record of a delimited log: its fields by header name</summary>
    internal class ParsedRecord
    {
        private readonly Dictionary<string, string> fields = new Dictionary<string, string>();

        public ParsedRecord(IList<string> headers, IList<string> values)
        {
            for (int i = 0; i < headers.Count && i < values.Count; i++)
            {
                this.fields[headers[i]] = values[i];
            }
        }

        /// <summary>The value of the field, or null when the record has no such field</summary>
        public string this[string header]
        {
            get
            {
                string value;
                return this.fields.TryGetValue(header, out value) ? value : null;
            }
        }
    }
}
