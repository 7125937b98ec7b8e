using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Commons.Text;

namespace BriveZo.Business.Parsing
{
    /// <summary>
    /// Records of an access log: fields split by a separator, a field in quotes or brackets kept whole,
    /// named by the log's "#Fields:" directive or else by the server's own field list.
    /// </summary>
    internal class W3CRecordFormat : IRecordFormat
    {
        private readonly char separator;
        private List<string> headers;

        public W3CRecordFormat(string mount, char separator, params string[] defaultHeaders)
        {
            this.Mount = mount;
            this.separator = separator;
            this.headers = new List<string>(defaultHeaders);
        }

        /// <summary>The mount point whose records are kept; null or empty keeps all</summary>
        public string Mount { get; private set; }

        public IList<string> Headers
        {
            get { return this.headers; }
        }

        public bool ReadFields(SmartStreamReader reader, List<string> fields)
        {
            string line = reader.ReadLine();
            if (line == null)
                return false;

            fields.Clear();
            fields.AddRange(SplitFields(line, this.separator));
            return true;
        }

        public char GetSeparator()
        {
            return this.separator;
        }

        public void SetHeaders(List<string> headers)
        {
            this.headers = headers;
        }

        /// <summary>Keeps the records of the mount point, when the record names its resource</summary>
        public virtual bool Accepts(ParsedRecord record)
        {
            string resource = GetResource(record);
            return string.IsNullOrEmpty(this.Mount) || resource == null || resource.StartsWith(this.Mount, StringComparison.OrdinalIgnoreCase);
        }

        public string Format(ParsedRecord record)
        {
            return string.Join(this.separator.ToString(), this.headers.Select(h => record[h] ?? "-").ToArray());
        }

        /// <summary>The path the record asks for: its uri stem, or the path of its request line</summary>
        protected static string GetResource(ParsedRecord record)
        {
            string resource = record["cs-uri-stem"] ?? record["x-sname"];
            if (resource != null)
                return resource;

            string request = record["cs-request"];
            if (request == null)
                return null;

            string[] parts = request.Split(' ');
            return parts.Length > 1 ? parts[1] : parts[0];
        }

        /// <summary>Splits a line on the separator; a field in double quotes or square brackets is one field, without them</summary>
        internal static List<string> SplitFields(string line, char separator)
        {
            List<string> fields = new List<string>();
            StringBuilder field = new StringBuilder();
            char closing = '\0';

            foreach (char c in line)
            {
                if (closing != '\0')
                {
                    if (c == closing)
                        closing = '\0';
                    else
                        field.Append(c);
                }
                else if (field.Length == 0 && (c == '"' || c == '['))
                {
                    closing = c == '"' ? '"' : ']';
                }
                else if (c == separator)
                {
                    fields.Add(field.ToString());
                    field.Length = 0;
                }
                else
                {
                    field.Append(c);
                }
            }

            fields.Add(field.ToString());
            return fields;
        }
    }
}
