using System.Collections.Generic;
using BriveZo.Business.Utilities;
using Commons.Text;

namespace BriveZo.Business.Parsing {

    /// <summary>Describe how records are read from and written to a delimited text</summary>
    internal interface IRecordFormat {

        /// <summary>Read the fields of the next record</summary>
        bool ReadFields(SmartStreamReader reader, List<string> fields);

        /// <summary>Returns the field separator</summary>
        char GetSeparator();

        /// <summary>Define the header fields</summary>
        void SetHeaders(List<string> headers);

        /// <summary>Determines if a record is accepted</summary>
        bool Accepts(ParsedRecord record);

        /// <summary>Returns the text for a record</summary>
        string Format(ParsedRecord record);
    }
}
