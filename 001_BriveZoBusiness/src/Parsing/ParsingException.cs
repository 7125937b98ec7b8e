/*
 * Exception for a log or playlist line that could not be parsed; it carries that line so handlers
 * and ToString can show it ahead of the usual exception text.
 */
using System;

namespace BriveZo.Business.Parsing
{
    public class ParsingException : Exception
    {
        private string _line;

        public ParsingException(string message, string line, Exception ex)
            : base(message, ex)
        {
            _line = line;
        }

        public ParsingException(string message, string line)
            : base(message)
        {
            _line = line;
        }

        public string Line
        {
            get { return _line; }
            set { _line = value; }
        }

        public override string ToString()
        {
            return Line + " -> " + base.ToString();
        }
    }
}
