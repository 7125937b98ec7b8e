/*
 * Holds event data for format-tag enumeration, where a handler may clear Proceed to stop it. Also
 * defines an audio exception that reports a fixed text message.
 */
using System;

namespace ObreTix.Audio
{
    /// <summary>
    /// Provides data for the FormatTag event.
    /// </summary>
    [System.CLSCompliant(true), System.ComponentModel.Description("Provides data for the FormatTag event.")]
    public class FormatTagEventArgs : EventArgs
    {
        #region Fields

        private FormatTagDetails _FormatTagDetails;
        /// <summary>
        /// Starts from the constructor's argument; the setter lets handlers change it in place.
        /// </summary>
        private bool _Proceed;

        #endregion

        #region Constructors

        public FormatTagEventArgs(FormatTagDetails formatTagDetails, bool proceed)
        {
            _FormatTagDetails = formatTagDetails;
            _Proceed = proceed;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets format tag details.
        /// </summary>
        [System.ComponentModel.Description("Gets format tag details.")]
        public FormatTagDetails FormatTagDetails
        {
            get { return _FormatTagDetails; }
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

    [Serializable()]
    public class DsReaderException : AudioException
    {
        /// <summary>
        /// Message is overridden to return this text instead of the base exception's message, so
        /// the parameterless constructor yields an empty Message.
        /// </summary>
        private string _message = "";
        /// <summary>
        /// The text is not passed to the base constructor; it can only be read through the
        /// overridden Message.
        /// </summary>
        public DsReaderException(string message)
        {
            _message = message;
        }
        public DsReaderException() : this("")
        {
        }
        public override string Message
        {
            get
            {
                return _message;
            }
        }
    }
}
