using System;
using BriveZo.Core.Win.Logging;

namespace BriveZo.Business.Engines
{
    /// <summary>
    /// Stand der Verarbeitung eines Logfiles
    /// </summary>
    public class ParsingStateChangedEventArgs : EventArgs
    {
        public ParsingStateChangedEventArgs(int parsingProgress, string parsingInfo, int logId, ApplicationEventLight applicationEvent)
        {
            this.ParsingProgress = parsingProgress;
            this.ParsingInfo = parsingInfo;
            this.LogId = logId;
            this.ApplicationEvent = applicationEvent;
        }

        public int ParsingProgress { get; private set; }

        public string ParsingInfo { get; private set; }

        public int LogId { get; private set; }

        public ApplicationEventLight ApplicationEvent { get; private set; }
    }
}
