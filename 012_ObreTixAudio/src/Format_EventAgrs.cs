/*
 * Holds event data for format enumeration, where a handler can clear Proceed to stop the
 * enumeration. Also holds a read-only record of a format choice: a result code, an unmanaged
 * format pointer, and the tag and format names.
 */
using System;

namespace ObreTix.Audio
{
    /// <summary>
    /// Provides data for the Format event.
    /// </summary>
    [System.CLSCompliant(true), System.ComponentModel.Description("Provides data for the Format event.")]
    public class FormatEventArgs : EventArgs
    {
        #region Fields

        private FormatDetails _FormatDetails;
        /// <summary>
        /// This is the only writable state in FormatEventArgs, so it is the single value a handler
        /// can pass back to the code that raised the event.
        /// </summary>
        private bool _Proceed;

        #endregion

        #region Constructors

        public FormatEventArgs(FormatDetails formatDetails, bool proceed)
        {
            _FormatDetails = formatDetails;
            _Proceed = proceed;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets format details.
        /// </summary>
        [System.ComponentModel.Description("Gets format details.")]
        public FormatDetails FormatDetails
        {
            get { return _FormatDetails; }
        }

        /// <summary>
        /// Sets true to continue enumeration or false to stop enumeration.
        /// </summary>
        [System.ComponentModel.Description("Sets true to continue enumeration or false to stop enumeration.")]
        public bool Proceed
        {
            get { return _Proceed; }
            set { _Proceed = value; }
        }

        #endregion
    }

    /// <summary>
    /// All four values are fixed at construction; the constructor always overwrites the field
    /// initializers.
    /// </summary>
    public class FormatChooseResult
    {
        private string _formatName = "";
        private string _formatTagName = "";
        /// <summary>
        /// The pointer is kept as given: this class neither copies nor frees the memory it refers
        /// to.
        /// </summary>
        private IntPtr _format = IntPtr.Zero;
        private int _result;
        public FormatChooseResult(int result, IntPtr format, string formatTagName, string formatName)
        {
            _result = result;
            _format = format;
            _formatTagName = formatTagName;
            _formatName = formatName;
        }

        public string FormatName
        {
            get
            {
                return _formatName;
            }
        }
        public string FormatTagName
        {
            get
            {
                return _formatTagName;
            }
        }
        public IntPtr Format
        {
            get
            {
                return _format;
            }
        }
        public int Result
        {
            get
            {
                return _result;
            }
        }
    }
}
