namespace ObreTix.Audio
{
    /// <summary>
    /// Exception for MP3 input methods.
    /// </summary>
    [System.Serializable]
    public class Mp3ReaderException : AudioException
    {
        private string _message = "";

        /// <summary>
        /// Mp3ReaderException constructor.
        /// </summary>
        /// <param name="message">Exception message.</param>
        public Mp3ReaderException(string message)
        {
            this._message = message;
        }

        /// <summary>
        /// Mp3ReaderException constructor.
        /// </summary>
        public Mp3ReaderException()
            : this("")
        {
        }

        /// <summary>
        /// Gets a message that describes the current exception.
        /// </summary>
        public override string Message
        {
            get { return this._message; }
        }

    }
}
