/*
 * Pairs an object with display text; both parsers pass it as the user state of
 * BackgroundWorker.ReportProgress, with a parsed event, an exception or null as the object.
 */
namespace BriveZo.Business.Parsing
{
    public class ParsingState
    {
        private object _state;
        private string _display;

        public ParsingState(object state, string display)
        {
            _state = state;
            _display = display;
        }

        public object State
        {
            get { return _state; }
            set { _state = value; }
        }

        public string Display
        {
            get { return _display; }
            set { _display = value; }
        }

        public override string ToString()
        {
            // A null display becomes an empty string.
            if (string.IsNullOrEmpty(_display))
            {
                return string.Empty;
            }
            else
            {
                return _display;
            }
        }
    }
}
