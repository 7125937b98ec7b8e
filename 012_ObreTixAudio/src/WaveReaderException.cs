namespace ObreTix.Audio
{
    /// <summary>
    /// Exception for waveform-audio input methods.
    /// </summary>
    [System.Serializable]
    public class WaveReaderException : AudioException
    {
        private string _message = "";

        /// <summary>
        /// WaveReaderException constructor.
        /// </summary>
        /// <param name="message">Exception message.</param>
        public WaveReaderException(string message)
        {
            this._message = message;
        }

        /// <summary>
        /// WaveReaderException constructor.
        /// </summary>
        public WaveReaderException()
            : this("")
        {
        }

        /// <summary>
        /// Gets a message that describes the current exception.
        /// </summary>
        public override string Message
        {
            get { return _message; }
        }
    }

}
