/*
 * Finds log files for each configured server, registers new ones in the database through
 * NHibernate, and parses their newly appended bytes into sessions and events, with one
 * BackgroundWorker per log. Start runs a background loop that reloads profiles when servers or
 * files change and dispatches idle workers once a second, up to MaxWorkers at a time.
 * StartSynchronously instead walks every log on the calling thread and waits for each worker run.
 * Each worker run takes a database parsing lock on its server, parses from the stored end marker,
 * persists the results and the new marker, then releases the lock. CollectorInfo, ProcessingCache,
 * GlobalCounter and the running-worker count are shared between the loop and the workers, and
 * MutEx guards the dictionaries and worker creation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.IO;
using System.Threading;
using Rebex.Net;
using log4net;
using NHibernate;
using Ninject.Core;
using BriveZo.Core.Win;
using BriveZo.Core.Win.Extensibility;
using BriveZo.Core.Win.Logging;
using BriveZo.Resources.Properties;
using BriveZo.Business.Domain;
using BriveZo.Business.Domain.Base;
using BriveZo.Business.Managers;
using BriveZo.Business.Core.Extensibility;
using BriveZo.Business.Parsing;
using EntityLog = BriveZo.Business.Domain.Log;
using EntityServer = BriveZo.Business.Domain.Server;

namespace BriveZo.Business.Engines
{
    using Resources = BriveZo.Resources.Properties.Resources;

    /// <summary>
    /// Holds the state of one collector loop. A log's worker must exist, through
    /// CheckWorkerHasBeenCreated, before it is started. CancelParsing must finish before
    /// CollectorInfo is replaced, so that no worker still runs against the old profile tree.
    /// </summary>
    public class CollectorEngine
    {
        #region Events
        /// <summary>
        /// Raised only through OnParsingStateChanged, which holds MutEx. Handlers therefore run
        /// inside the lock that also guards GlobalCounter, ProcessingCache and worker creation.
        /// </summary>
        public event EventHandler<ParsingStateChangedEventArgs> ParsingStateChanged;
        #endregion Events
        
        #region Fields
        /// <summary>
        /// Noch zu parsende Dateien
        /// </summary>
        private int noOfLogFilesToParse;
        /// <summary>
        /// asynchrones Anhalten gewünscht
        /// </summary>
        private bool stopAsynchronous;
        /// <summary>
        /// Verarbeitung wurde synchron gestartet
        /// </summary>
        private bool startedSynchronous;
        /// <summary>
        /// Wiederholungsintervall für die Suche nach neuen Logfiles
        /// </summary>
        private readonly TimeSpan cycle = new TimeSpan(0, 1, 0);
        /// <summary>
        /// Wiederholungsintervall für die Prüfung auf Profiländerungen
        /// </summary>
        private readonly TimeSpan logParsingIntervall = new TimeSpan(0, 0, 5);
        /// <summary>
        /// Zeitspanne, nach der eine Parsing-Sperre eines Servers verfällt
        /// </summary>
        private readonly TimeSpan logFilesCheckIntervall = new TimeSpan(0, 10, 0);
        /// <summary>
        /// Liste von konkreten Profilen, die bei der Log-Verarbeitung berücksichtigt werden
        /// </summary>
        private IList<Profile> specificProfiles;
        /// <summary>
        /// Logger
        /// </summary>
        private ILog log = LogManager.GetLogger(typeof(CollectorEngine));
        /// <summary>
        /// 52428800 is 50 × 1024 × 1024, so one parsing run reads at most 50 MiB from the stored
        /// marker onwards. Larger backlogs are worked off over several runs.
        /// </summary>
        private Int64 maxBytesPerParsingCycle = 52428800L;
        /// <summary>
        /// Passed to LogFileParser.ParseFile as the session cap for a single run, next to the byte
        /// cap.
        /// </summary>
        private Int32 maxSessionsPerParsingCycle = 2000;
        /// <summary>
        /// Passed as the batch size to both ServerEventManager.PersistAllSessions and
        /// PersistEvents.
        /// </summary>
        private Int32 batchSize = 250;
        /// <summary>
        /// Compared with noOfLogFilesToParse only in the background loop. StartSynchronously starts
        /// workers without checking this limit.
        /// </summary>
        private int maxWorkers = 5;
        #endregion Fields

        #region Properties
        /// <summary>
        /// Filled by Ninject property injection. The Log* helpers below do nothing when Logger or
        /// Log was not injected, so the engine also runs without them.
        /// </summary>
        [Inject]
        public BriveZo.Core.Win.Logging.ILogger Logger { get; set; }
        [Inject]
        public ILog Log { get; set; }
        /// <summary>
        /// Aktuelle Informationen zur Log-Verarbeitung mit verkettetem Zeitstempel des letzten Zeitpunktes, als Profile geladen wurden
        /// </summary>
        public CollectorInfo LatestParsingState
        {
            // Returns the result of CollectorInfo.Clone rather than the instance that the loop and
            // the workers keep updating.
            get { return (CollectorInfo)this.CollectorInfo.Clone(); }
        }
        /// <summary>
        /// Maximale Anzahl zu verarbeitender Bytes.
        /// </summary>
        public Int64 MaxBytesPerParsingCycle
        {
            get { return this.maxBytesPerParsingCycle; }
            set { this.maxBytesPerParsingCycle = value; }
        }
        /// <summary>
        /// Maximale Anzahl zu verarbeitender Sessions.
        /// </summary>
        public Int32 MaxSessionsPerParsingCycle
        {
            get { return this.maxSessionsPerParsingCycle; }
            set { this.maxSessionsPerParsingCycle = value; }
        }
        /// <summary>
        /// Maximale Anzahl zu beziehender Log-Zeilen für die Verarbeitung
        /// </summary>
        public Int32 BatchSize
        {
            get { return this.batchSize; }
            set { this.batchSize = value; }
        }
        /// <summary>
        /// der <c>CollectorEngine</c> wurde gestartet
        /// </summary>
        public bool Started
        { get; private set; }
        /// <summary>
        /// Maximale Anzahl paralleler Feeds
        /// </summary>
        public int MaxWorkers
        {
            get { return this.maxWorkers; }
            set { this.maxWorkers = value; }
        }
        /// <summary>
        /// Maximale Anzahl paralleler Feeds für Streams
        /// </summary>
        public int MaxStreams { get; set; }
        /// <summary>
        /// Objekt für Gegenseitigen Ausschluß
        /// </summary>
        private Object MutEx { get; set; }
        /// <summary>
        /// Thread für die <c>CollectorEngine.Start()</c> 
        /// </summary>
        private BackgroundWorker CollectorWorker { get; set; }
        /// <summary>
        /// MEX-Sessions im Total pro Sekundenintervall 
        /// </summary>
        private SortedDictionary<DateTime, long> GlobalCounter { get; set; }
        /// <summary>
        /// Info für Log-Parsing indiziert über Hintergrundaufgabe (die einem Logfile zugwiesen wurde) 
        /// </summary>
        private Dictionary<BackgroundWorker, CollectorLogInfo> ProcessingCache { get; set; }
        /// <summary>
        /// LogFileFolder
        /// </summary>
        private string LogFileFolder { get; set; }
        /// <summary>
        /// Aktueller Status der Log-Verarbeitung.
        /// </summary>
        private CollectorInfo CollectorInfo { get; set; }
        /// <summary>
        /// Konkrete Profile, auf die die Log-Verarbeitung beschränkt wird
        /// </summary>
        public IList<Profile> SpecificProfiles
        { 
            get {
                // Created on first access. A non-empty list makes LoadCollectorProfiles use these
                // profiles instead of the database. It also makes the loop reload them on every
                // 5-second check, without looking for new files.
                if(this.specificProfiles == null) this.specificProfiles = new List<Profile>();
                return this.specificProfiles; 
            }
        }
        /// <summary>
        /// Zeitpunkt des letzten Collector-Zyklus
        /// </summary>
        private DateTime? LatestCollectorCycle { get; set; }
        /// <summary>
        /// Zeitpunkt der letzten Suche nach neuen Logfiles
        /// </summary>
        private DateTime? LatestLogFilesCheck { get; set; }
        /// <summary>
        /// Servereigenschaften zum Zeitpunkt der letzten Prüfung
        /// </summary>
        private List<Quinto<string, int, string, bool, string>> LatestLogFilesCheckCache { get; set; }
        /// <summary>
        /// Handed to ServerEventManager.PersistAllSessions when parsed sessions are stored.
        /// </summary>
        public LookupService LookupService { get; set; }
        #endregion Properties

        #region Constructors
        /// <summary>
        /// Only builds the engine and wires the loop body into CollectorWorker. Nothing runs until
        /// Start is called.
        /// </summary>
        public CollectorEngine(string logFileFolder, LookupService lookupService)
        {
            Validator.ArgumentNotNullOrEmpty(logFileFolder, "logFileFolder");

            this.MutEx = new object();
            this.LogFileFolder = logFileFolder;
            this.LookupService = lookupService;
            this.CollectorInfo = new CollectorInfo();
            
            this.CollectorWorker = new BackgroundWorker();
            this.CollectorWorker.WorkerReportsProgress = false;
            this.CollectorWorker.WorkerSupportsCancellation = true;
            // Body of the background loop started by Start. It runs until CollectorWorker is
            // cancelled or an exception ends it.
            this.CollectorWorker.DoWork += delegate(object sender, DoWorkEventArgs args)
            {
                try
                {
                    // First profile load. This may yield null if the database query fails, and
                    // then no logs are dispatched until a later reload succeeds.
                    this.CollectorInfo = this.LoadCollectorProfiles();

                    while (!this.CollectorWorker.CancellationPending)
                    {
                        // True when no cycle has been recorded yet or more than 5 seconds have
                        // passed. For example, with the last cycle at 10:00:00, a check at
                        // 10:00:03 is false and one at 10:00:06 is true.
                        if (this.CheckForProfileChanges())
                        {
                            // With specific profiles the tree is rebuilt on every 5-second check.
                            // Otherwise HasNewLogFiles decides, and it also moves
                            // LatestCollectorCycle itself.
                            if (this.SpecificProfiles.Count > 0 || this.HasNewLogFiles())
                            {
                                // Restarts the 5-second window so the next reload cannot happen
                                // sooner.
                                this.LatestCollectorCycle = DateTime.Now;
                                this.log.Info(Resources.CollectorUpdate);
                                // Blocks until every parsing worker has stopped, then detaches and
                                // disposes them. This way no worker from the old profile tree
                                // survives into the new one.
                                this.CancelParsing();
                                this.CollectorInfo = this.LoadCollectorProfiles();
                            }
                        }

                        if (this.CollectorInfo != null)
                        {
                            // join collectorInfo with worker in process to 
                            // return all logs have been parsed
                            IEnumerable<CollectorLogInfo> logInfos =
                                from to in this.CollectorInfo.Profiles.SelectMany(p => p.Servers, (p, s) => new { p, s })
                                where to.s.Active
                                from tologs in to.s.Logs
                                select tologs;

                            foreach (CollectorLogInfo logInfo in logInfos)
                            {
                                // Creates and registers the log's worker on first use, or again
                                // after CancelParsing has disposed it.
                                this.CheckWorkerHasBeenCreated(logInfo);
                                // A log whose previous run is still going is skipped and looked at
                                // again on the next one-second pass.
                                if (logInfo.ParsingWorker.IsBusy)
                                {
                                    this.log.DebugFormat(Resources.CollectorCommand, logInfo.ServerName, logInfo.FileName);
                                    continue;
                                }

                                // Cancellation is also checked per log, so a Stop takes effect in
                                // the middle of a pass.
                                if (this.CollectorWorker.CancellationPending)
                                {
                                    this.log.Info(Resources.CollectorDoWorkCancel);
                                    return;
                                }

                                // CollectorInfo.CheckLogsHasBeenParsed is called before the flag
                                // is tested again below. The second test therefore sees whatever
                                // state that call leaves behind.
                                if (logInfo.HasBeenParsed)
                                {
                                    this.CollectorInfo.CheckLogsHasBeenParsed();
                                }

                                if (!logInfo.HasBeenParsed)
                                {
                                    var q =
                                        from profileServer in this.CollectorInfo.Profiles.SelectMany(p => p.Servers, (profile, server) => new { profile, server })
                                        where profileServer.server.Active
                                        from serverLog in profileServer.server.Logs
                                        select new { profileServer.profile, profileServer.server, serverLog };

                                    // Finds other logs of the same server whose worker is busy. If
                                    // any exist, this log waits, so one server's files are never
                                    // parsed by two workers at once. For example, with logs 7 and
                                    // 8 on server 3 and log 7 running, log 8 is skipped.
                                    var verify = from r in q
                                                 where r.serverLog.ServerId == logInfo.ServerId && r.serverLog.Id != logInfo.Id &&
                                                       r.serverLog.ParsingWorker != null && r.serverLog.ParsingWorker.IsBusy
                                                 select r.serverLog;

                                    // there are more than one entry in the wwwroot folder for the same server

                                    int count = verify.Count();
                                    if (count > 0) continue;

                                    // The count check and the increment happen together under
                                    // MutEx, so two dispatches cannot both pass the limit. The
                                    // decrement in OnCollectorWorkerCompleted uses Interlocked and
                                    // does not take the lock.
                                    lock (this.MutEx)
                                    {
                                        // With MaxWorkers at 5 and five runs in progress, no new
                                        // run starts until a worker completes and the count drops
                                        // to 4.
                                        if (this.noOfLogFilesToParse < this.MaxWorkers) // blockade?
                                        {
                                            Interlocked.Increment(ref this.noOfLogFilesToParse);

                                            // process log
                                            logInfo.HasBeenParsed = true;
                                            logInfo.ParsingWorker.RunWorkerAsync(logInfo);
                                        }
                                    }
                                }
                            }

                            // Sets the one-second rhythm of the dispatch passes.
                            Thread.Sleep(1000);
                        }
                    }
                }
                catch (Exception exc)
                {
                    // Any exception ends the loop for good. Running workers are cancelled,
                    // secondary errors are ignored, and the failure is logged. Start must be
                    // called again to resume.
                    try
                    {
                        this.CancelParsing();
                    }
                    catch { /* schlucken */ }

                    this.LogEvent(ApplicationEvent.Error(Resources.MgrRssCheckStateFileNotExistent));

                    this.LogException(Resources.CollectorEngineGeneralException, exc);
                }
            };

            // Both caches exist before Start can run. ProcessingCache maps each parsing worker
            // back to its log for the progress handler.
            this.ProcessingCache = new Dictionary<BackgroundWorker, CollectorLogInfo>();

            this.GlobalCounter = new SortedDictionary<DateTime, long>();
        }
        #endregion Constructors

        #region Methods
        #region Public

        /// <summary>
        /// Bezieht die Performance-Angaben zu globalen Sessions.
        /// </summary>
        /// <param name="interval">Anzahl zu beziehender Datensätze</param>
        /// <returns>Liste von Key-Value Paaren mit Zeit und Anzahl</returns>
        public KeyValuePair<DateTime, long>[] GetCollectorGlobalPerformanceCounter(int interval)
        {
            // Returns null when no counters exist yet. Otherwise it returns the newest interval
            // entries in ascending time order. For example, with 5 entries and interval 3 the
            // result is entries 2, 3 and 4, filled from the end by n counting down from 2 while i
            // counts down from 4.
            KeyValuePair<DateTime, long>[] retValue = null;
            KeyValuePair<DateTime, long>[] retValueAll;

            lock (this.MutEx)
            {
                // With interval 0 and a non-empty dictionary the last branch returns an empty
                // array. A negative interval makes the array allocation throw.
                if (this.GlobalCounter.Count == 0)
                {
                    retValue = null;
                }
                else if (this.GlobalCounter.Count <= interval)
                {
                    retValue = new KeyValuePair<DateTime, long>[this.GlobalCounter.Count];
                    // A SortedDictionary copies in key order, so the array runs from oldest to
                    // newest timestamp.
                    this.GlobalCounter.CopyTo(retValue, 0);
                }
                else if (this.GlobalCounter.Count > interval)
                {
                    retValueAll = new KeyValuePair<DateTime, long>[this.GlobalCounter.Count];
                    this.GlobalCounter.CopyTo(retValueAll, 0);

                    retValue = new KeyValuePair<DateTime, long>[interval];
                    for (int n = interval - 1, i = this.GlobalCounter.Count - 1; i >= this.GlobalCounter.Count - interval; --i, --n)
                    {
                        retValue[n] = retValueAll[i];
                    }
                }
            }

            return retValue;
        }

        /// <summary>
        /// Startet die Log-Verarbeitung. Für nähere Einzelheiten siehe <c>Remarks</c>.
        /// </summary>
        /// <remarks>
        /// Alle 5 Sekunden wird ermittelt, ob neue oder veränderte Server oder Logfiles vorliegen.
        /// Sind Serverlogs bekannt, die noch nicht verarbeitet wurden, wird jede Sekunde für jedes Log
        /// ein Hintergrundprozess gestartet, sofern die maximale Anzahl paralleler Feeds nicht erreicht ist,
        /// der neue Loginformationen zur Datenbank hin verarbeitet und den Status in
        /// <c>CollectorEngine.CollectorInfo</c> aktualisiert.
        /// </remarks>
        public void Start()
        {
            // Refuses to start a second loop while one is running. A synchronous run in progress
            // is not checked here.
            if (this.CollectorWorker.IsBusy)
                throw new Exception(Resources.CollectorIsInProcess);

            // asynchron starten
            this.Started = true;
            // Returns at once, and the loop then runs on the BackgroundWorker's thread.
            this.CollectorWorker.RunWorkerAsync();
        }
        /// <summary>
        /// Beendet die Verarbeitung durch den asynchronen Start.
        /// </summary>
        public void Stop()
        {
            // block set started in case of it is waiting at lock property
            this.stopAsynchronous = true;

            // haven't been stopped by startsynchronously
            if (!this.startedSynchronous)
                this.CollectorWorker.CancelAsync();

            // Blocks the caller until all parsing workers have stopped, and disposes them.
            this.CancelParsing();
            this.Started = false;

            // Clearing both timestamps makes the next Start reload profiles and rescan folders on
            // its first pass.
            this.LatestLogFilesCheck = this.LatestCollectorCycle = null;
            this.stopAsynchronous = false;
        }
        /// <summary>
        /// Löst Ereignis zum Verarbeitungsstatus aus.
        /// </summary>
        /// <param name="args">Ereignis mit Statusinformationen</param>
        public void OnParsingStateChanged(ParsingStateChangedEventArgs args)
        {
            // Taking MutEx means a handler on another thread that needs the engine's lock waits
            // until the event has been handled.
            lock (this.MutEx)
            {
                this.ParsingStateChanged.Raise(this, args);
            }
        }
        /// <summary>
        /// Startet die Log-Verarbeitung.
        /// </summary>
        public void StartSynchronously()
        {
            // A null profile means every profile and every server with a channel is processed.
            this.StartSynchronously(null);
        }
        /// <summary>
        /// Startet die Log-Verarbeitung.
        /// </summary>
        public void StartSynchronously(Profile collectorProfile)
        {
            // A synchronous run cannot overlap the background loop.
            if (this.CollectorWorker.IsBusy)
                throw new Exception(Resources.CollectorIsInProcess);

            this.Started = true;
            // While set, the progress handler forwards plain-text progress as ParsingStateChanged
            // events, and Stop skips cancelling the background loop.
            this.startedSynchronous = true;

            try
            {
                /*
                 * Laden der Server im Backend von DB
                 * falls noch keine inhalte für Hochladen nach frontend 
                 * im network (SMB) zu finden sind
                 * */
                this.LoadTranscodeProfiles(collectorProfile == null ? this.LoadProfiles() : this.LoadSpecificProfiles(collectorProfile));

                this.CollectorInfo = collectorProfile == null ? this.LoadCollectorProfiles() : this.LoadSpecificProfile(collectorProfile);
                // A failed profile load ends the run. The finally block still resets the flags.
                if (this.CollectorInfo == null) return;

                // join collectorInfo with worker in process to 
                // return all logs have been parsed
                IEnumerable<CollectorLogInfo> logInfos =
                    from to in this.CollectorInfo.Profiles.SelectMany(e => e.Servers, (e, g) => new { e, g })
                    where to.g.Active
                    from tologs in to.g.Logs
                    select tologs;

                foreach (CollectorLogInfo logInfo in logInfos)
                {
                    try
                    {
                        this.CheckWorkerHasBeenCreated(logInfo);

                        // wird beendet?
                        if (this.stopAsynchronous)
                            return;

                        // log aus Profilinformation des CollectorInfo
                        EntityLog log = this.LoadLog(logInfo.Id);

                        // lokaler Dateiname
                        FileInfo logFile = new FileInfo(log.GetLocalFileName(ApplicationInfo.LogFilesDirectory));

                        // abfragen ob der letzte Status bereits der letzte Stand ist
                        if (log.PrimaryMarkerEnd == logFile.Length)
                        {
                            EntityServer server = this.LoadServer(logInfo.ServerId);

                            string message = server.Name + Environment.NewLine
                               + log.Filename + Environment.NewLine
                                + Resources.LogNoNewDataToParse;

                            ApplicationEventLight eventLog = new ApplicationEventLight();
                            eventLog.TimeStamp = DateTime.Now;
                            eventLog.Message = message;

                            // profil info aktualisiert
                            this.OnParsingStateChanged(
                                new ParsingStateChangedEventArgs(100, message, logInfo.Id, eventLog));
                        }

                        // noch neue logzeilen zu parsen
                        Int64 lastMarker = -1;
                        // Runs the worker again until the marker reaches the file length, since
                        // one run reads at most MaxBytesPerParsingCycle. A run that leaves the
                        // marker where it was, for example because the server lock was refused,
                        // ends the loop instead of repeating forever.
                        while (log.PrimaryMarkerEnd < logFile.Length && lastMarker != log.PrimaryMarkerEnd)
                        {
                            lastMarker = log.PrimaryMarkerEnd;

                            // parsen
                            Interlocked.Increment(ref this.noOfLogFilesToParse);
                            logInfo.ParsingWorker.RunWorkerAsync(logInfo);
                            // Polls once a second. A Stop cancels this worker and leaves the wait
                            // without waiting for it to finish.
                            while (logInfo.ParsingWorker.IsBusy)
                            {
                                if (this.stopAsynchronous)
                                {
                                    logInfo.ParsingWorker.CancelAsync();
                                    break;
                                }
                                Thread.Sleep(1000);
                            }

                            if (this.stopAsynchronous)
                                break;

                            // neue Werte laden
                            log = this.LoadLog(logInfo.Id);
                        }
                    }
                    catch (Exception exc)
                    {
                        string error;

                        // kann nil sein wenn bereits zuvor der Fehler aufgetreten ist
                        if (logInfo != null)
                            error = String.Format(Resources.CollectorLogError, logInfo.FileName, logInfo.Id);
                        else
                            error = String.Format(Resources.CollectorDoWorkError);

                        // A failure on one log is logged and the foreach continues with the next
                        // log.
                        this.LogException(error, exc);
                    }
                }
            }

            catch
            {
                // Exceptions outside the per-log handler reach the caller. The finally block
                // resets Started and both flags in every case.
                throw;
            }
            finally
            {
                this.Started = false;
                this.stopAsynchronous = false;
                this.startedSynchronous = false;
            }
        }

        /// <summary>
        /// Sperrt den Server für die Log-Verarbeitung.
        /// </summary>
        /// <param name="logInfo">Status des zu verarbeitenden Logs</param>
        /// <param name="server">zu sperrender Server</param>
        /// <param name="logWorker">Hintergrundprozess des Logs</param>
        /// <returns><c>true</c>, wenn die Sperre gesetzt wurde</returns>
        public bool LockLogRecordFile(CollectorLogInfo logInfo, Server server, BackgroundWorker logWorker)
        {
            // Takes the server's database parsing lock, or takes over a lock that is at least 10
            // minutes old. It returns false while another holder's lock is younger, and also when
            // the takeover fails.
            ISession session = null;

            try
            {
                session = NHibernateSessionManager.Instance.SessionFactory.OpenSession();

                // Server ist frei
                if (this.LockServerParsing(server, session))
                    return true;

                // Sperre durch andere Verarbeitung noch gültig?
                if (server.ParsingTS.HasValue && DateTime.Now < server.ParsingTS.Value.Add(this.logFilesCheckIntervall))
                {
                    // Computes the time until expiry. For example, with ParsingTS at 10:00:00 and
                    // now 10:04:30 this gives -5:30, so seconds is 330 and the message names 10:10
                    // as the expected release time.
                    TimeSpan remaining = DateTime.Now.Subtract(server.ParsingTS.Value.Add(this.logFilesCheckIntervall));
                    double seconds = Math.Truncate(Math.Abs(remaining.TotalSeconds));
                    string message = String.Format(Resources.CollectorServerParsingLocked, server.Name, seconds,
                        DateTime.Now.AddSeconds(seconds).ToShortTimeString());

                    // The first refusal for this log is reported as an Error event and logged as a
                    // warning. Later refusals only update the progress text, until the lock is no
                    // longer valid and the flag is reset below.
                    if (!logInfo.WaitingForLockingTimeOutNofified)
                    {
                        logInfo.WaitingForLockingTimeOutNofified = true;
                        logWorker.ReportProgress(0, ApplicationEvent.Error(message));

                        if (this.Log != null)
                            this.Log.Warn(message);
                    }
                    else
                    {
                        logWorker.ReportProgress(0, message);
                    }

                    return false;
                }

                logInfo.WaitingForLockingTimeOutNofified = false;

                // abgelaufene Sperre übernehmen
                if (!this.LockServerParsing(server, session, true))
                {
                    string message = String.Format(Resources.CollectorServerParsingLockFailed, server.Name);
                    logWorker.ReportProgress(0, ApplicationEvent.Error(message));

                    if (this.Log != null)
                        this.Log.Warn(message);

                    return false;
                }

                // Also marks the in-memory server as locked, which is the object the caller goes
                // on using.
                server.ParsingLock = true;
                return true;
            }
            finally
            {
                session.Terminate();
            }
        }
        #endregion Public

        #region CollectorWorker events
        /// <summary>
        /// DoWork of each parsing worker. It loads the log and the server, checks that the file
        /// still starts with the same first line, and locks the server. It then parses from the end
        /// marker, persists sessions and events, writes back the log's markers, and always unlocks
        /// afterwards.
        /// </summary>
        private void OnCollectorDoWorker(object sender, DoWorkEventArgs e)
        {
            CollectorLogInfo collectorLog = null;
            BackgroundWorker worker = null;

            EntityLog log = null;
            EntityServer server = null;
            ISession session = null;
            bool serverLocked = false;

            try
            {
                // Tests the cancellation of the collector loop's worker, not of this parsing
                // worker.
                if (this.CollectorWorker.CancellationPending)
                    return;

                collectorLog = (CollectorLogInfo)e.Argument;
                worker = (BackgroundWorker)sender;

                // Goes to OnCollectorProgressCollectorChanged, which stores the text on the log's
                // CollectorLogInfo.
                worker.ReportProgress(0, Resources.LogLoadFile);

                // Lade Log (ID) aus lokaler Cache-Datei und die zugeordnete Server (ID)
                Pair<EntityLog, EntityServer> pair = this.GetLogAndServer(collectorLog);
                // GetLogAndServer has already logged the failure, so the run just ends without
                // taking a lock.
                if (pair == null) return;

                log = pair.First;
                server = pair.Second;

                // setze Grenzwerte da innerhalb des Controllers kein offener NHibernatensession!
                collectorLog.PrimaryMarkerEnd = log.PrimaryMarkerEnd;
                
                //
                // Lokalen Pfad ermitteln
                // 
                string logFileName = log.GetLocalFileName(this.LogFileFolder);

                // log existiert als foldereintrag aber datei existiert nicht?
                if (!File.Exists(logFileName))
                {
                    this.log.Debug(Resources.CollectorBadApprehensionOfLogs);
                    return;
                }

                //
                // PRÜFUNG auf Referenzbruch
                //
                LogFileParser parser = new LogFileParser(0, server);
                string currentFirstLine = parser.GetFirstDataLine(logFileName);
                if (currentFirstLine != log.FirstDataLine)
                {
                    //
                    // Referenzbruch: der erste Datensatz wurde gelöscht bzw. durch einen
                    // anderen Datensatz ersetzt -> alle Read/Write Markierungen zurücksetzen
                    //
                    log.Reset();
                }

                // Server für die Verarbeitung sperren
                if (!this.LockLogRecordFile(collectorLog, server, worker))
                    return;
                // Ensures the finally block unlocks only a lock this run actually obtained.
                serverLocked = true;

                long lastPosition = 0;
                bool fileProcessed = false;

                // Auswertung der Logzeilen und Speicherung in DB
                LogFileParser hrl = null;

                // Parse reads at most MaxBytesPerParsingCycle bytes from the end marker. It
                // reports the new position through lastPosition and, through fileProcessed,
                // whether parsing actually ran.
                ServerEventListPair result = this.Parse(log, server, collectorLog, worker, e,
                    out lastPosition, out fileProcessed, out hrl);

                // Eintrag hat verarbeitungspflichtige Sessions
                if (result.Sessions.Count > 0)
                {
                    // Sessions are stored through their own NHibernate session. The transaction
                    // rolled back later covers only the second session, not this one.
                    using (ISession sessionC = NHibernateSessionManager.Instance.SessionFactory.OpenSession())
                    {
                        ServerEventManager.PersistAllSessions(
                          result.Sessions,
                          server,
                          worker,
                          e,
                          sessionC,
                          this.LookupService,
                          false,
                          hrl.Parser,
                          120,
                          server.CheckForExistingSessionsAtParsing,
                          BatchSize
                        );
                    }
                }

                // Events and the log's new markers are written in one transaction, so they are
                // committed or rolled back together.
                session = NHibernateSessionManager.Instance.SessionFactory.OpenSession();
                session.BeginTransaction();

                // source hat logzeilen
                if (result.Events.Count > 0)
                {
                    ServerEventManager.PersistEvents(
                        result.Events,
                        server,
                        worker,
                        e,
                        session,
                        false,
                        BatchSize
                    );

                    foreach (ServerEvent ev in result.Events)
                    {
                        // Each server-startup event additionally stores its begin time through
                        // PersistPrimaryMarkerEnd.
                        if (ev.Type == ServerEventTypes.ServerStartup)
                        {
                            ServerEventManager.PersistPrimaryMarkerEnd(server, ev.Begin.Value, session);
                        }
                    }
                }

                //
                // Persistierung wenn TS-Datei erreicht war
                // 
                if (fileProcessed)
                {
                    collectorLog.SetProgress(0, String.Format(Resources.LogParsingDoneNewPosition, lastPosition));
                    worker.ReportProgress(0, String.Format(Resources.LogParsingDoneNewPosition, lastPosition));

                    log.PrimaryMarkerEnd = collectorLog.PrimaryMarkerEnd = lastPosition;
                }

                // abschließend den neuen Status des zu prüfenden Logfiles persistieren
                EntityLog pLog = session.Get<EntityLog>(log.Id);
                pLog.Length = log.Length;
                pLog.PrimaryMarkerBegin = log.PrimaryMarkerBegin;
                pLog.PrimaryMarkerEnd = log.PrimaryMarkerEnd;
                pLog.FirstDataLine = log.FirstDataLine;

                session.Update(pLog);

                // If this worker was cancelled, the rollback keeps the previous marker, and the
                // same bytes are parsed again on the next run.
                if (!worker.CancellationPending)
                    session.Transaction.Commit();
                else
                    session.Transaction.Rollback();
            }
            catch (Exception exc)
            {
                // The message names the file and the server when the argument was already read.
                // The error goes to both loggers and is reported to the UI as an Error event.
                string message = collectorLog != null ?
                                 String.Format(Resources.CollectorMgrLogRecordError, collectorLog.FileName, collectorLog.ServerName) : Resources.CollectorDoWorkError;

                if (this.Log != null)
                    this.Log.Error(message, exc);

                this.log.Error(message, exc);

                session.RollBackActiveTransaction();

                if (worker != null)
                {
                    worker.ReportProgress(0,
                        ApplicationEvent.Error(message)
                    );
                }
            }
            finally
            {
                // Sperre des Servers aufheben
                if (serverLocked)
                    this.UnLockLogRecordFile(server);

                session.RollBackActiveTransactionAndDispose();
            }
        }

        private void OnCollectorProgressCollectorChanged(object sender, ProgressChangedEventArgs e)
        {
            // Runs for every ReportProgress of a parsing worker. The ProcessingCache entry added
            // in CreateParsingWorker maps the worker back to its log.
            BackgroundWorker worker = (BackgroundWorker)sender;

            CollectorLogInfo logInfo = this.ProcessingCache[worker];

            // Plain-text progress is stored on the log. It becomes a ParsingStateChanged event
            // only during a synchronous run.
            if (!(e.UserState is ApplicationEvent))
            {
                logInfo.SetProgress(e.ProgressPercentage, e.UserState.ToString());
                if (this.startedSynchronous)
                    this.OnParsingStateChanged(
                        new ParsingStateChangedEventArgs(e.ProgressPercentage, e.UserState != null ? e.UserState.ToString() : null, logInfo.Id, null));
                return;
            }

            ApplicationEvent applicationEvent = ((ApplicationEvent)e.UserState);
            // Events that carry a counter value go only into GlobalCounter and are neither logged
            // nor forwarded.
            if (applicationEvent.CounterValue.HasValue)
            {
                // Besonderheit dieser Statistik:
                // wird direkt vom Worker-Prozess in die interne Liste (CollectorEngine) aufgenommen,
                // da im ansonsten verhinderten Update der UI Informationen verlohren gingen
                this.AddCounter(applicationEvent.TimeStamp, applicationEvent.CounterValue.Value);
            }
            else // ansonsten Weitergabe an UI-Zuständiges Gegenstück
            {
                this.LogEvent(applicationEvent);
                this.OnParsingStateChanged(
                    new ParsingStateChangedEventArgs(e.ProgressPercentage, e.UserState != null ? e.UserState.ToString() : null, logInfo.Id, applicationEvent.ToApplicationEventLight()));
            }
        }

        private void OnCollectorWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs after every worker run, including runs that returned early or caught their own
            // exception, so every increment is matched.
            Interlocked.Decrement(ref this.noOfLogFilesToParse);
        }
        #endregion CollectorWorker events

        #region Private

        /// <summary>
        /// Builds a CollectorInfo from one profile reloaded by id in a short-lived session. It
        /// returns null after logging a database failure.
        /// </summary>
        private CollectorInfo LoadSpecificProfile(Profile collectorProfile)
        {
            ISession session = null;

            try
            {
                session = NHibernateSessionManager.Instance.SessionFactory.OpenSession();

                List<Profile> profiles = new List<Profile>();
                profiles.Add(Profile.GetById(collectorProfile.Id, session));

                return new CollectorInfo(profiles);
            }
            catch (Exception exc)
            {
                this.LogException(Resources.LoadGlobalProfiles, exc);
                return null;
            }
            finally
            {
                session.Terminate();
            }
        }

        /// <summary>
        /// Uses SpecificProfiles directly when any are set, without a database query. Otherwise it
        /// loads all profiles and returns null if that fails.
        /// </summary>
        private CollectorInfo LoadCollectorProfiles()
        {
            if (this.SpecificProfiles.Count > 0)
                return new CollectorInfo(SpecificProfiles);
            else
            {
                ISession session = null;

                try
                {
                    session = NHibernateSessionManager.Instance.SessionFactory.OpenSession();

                    return new CollectorInfo(
                            Profile.GetAll(session)
                        );
                }
                catch (Exception exc)
                {
                    this.LogException(Resources.LoadGlobalProfiles, exc);
                    return null;
                }
                finally
                {
                    session.Terminate();
                }
            }
        }

        /// <summary>
        /// Loads the log and its server by the ids kept on the CollectorLogInfo. It returns null
        /// for a null argument or after logging a load failure.
        /// </summary>
        private Pair<EntityLog, EntityServer> GetLogAndServer(CollectorLogInfo collectorLog)
        {
            if (collectorLog == null)
                return null;

            ISession session = null;

            try
            {
                session = NHibernateSessionManager.Instance.SessionFactory.OpenSession();

                EntityLog log = session.Get<EntityLog>(collectorLog.Id);
                EntityServer server = session.Get<EntityServer>(collectorLog.ServerId);

                // The empty loop walks server.Logs while the session is still open, so the
                // collection has been loaded before the session is closed.
                foreach (EntityLog testLog in server.Logs)
                {
                }

                return new Pair<EntityLog, EntityServer>(log, server);
            }
            catch (Exception exc)
            {
                string error = String.Format(Resources.ErrorMarkerControllerMarker, collectorLog.FileName, collectorLog.ServerName);

                this.LogException(error, exc);

                return null;
            }
            finally
            {
                session.Terminate();
            }
        }

        /// <summary>
        /// Reduces each server to the properties a change is checked on: the company of the
        /// program's profile, the id, the name, the active flag and the sources.
        /// </summary>
        private static List<Quinto<string, int, string, bool, string>> UpdateServerCounter(ICollection<Server> serverList)
        {
            List<Quinto<string, int, string, bool, string>> retValue = new List<Quinto<string, int, string, bool, string>>(serverList.Count);

            retValue.AddRange(
                from e in serverList select new Quinto<string, int, string, bool, string>(e.MediaProgram.Profile.Company, e.Id, e.Name, e.Active, e.Sources));

            return retValue;
        }

        /// <summary>
        /// Compares the current servers with the snapshot from the previous call and replaces the
        /// snapshot whenever a change is found. The first call only records a snapshot and reports
        /// no change.
        /// </summary>
        private bool HasServerListCountChanged(IList<Server> serverList)
        {
            // first call at logFileCheck
            if (this.LatestLogFilesCheckCache == null)
            {
                this.LatestLogFilesCheckCache = UpdateServerCounter(serverList);
                return false;
            }

            var newServerCount = UpdateServerCounter(serverList);

            // has server is either added or removed
            if (this.LatestLogFilesCheckCache.Count != newServerCount.Count)
            {
                this.LatestLogFilesCheckCache = newServerCount;
                return true;
            }

            // has ny properties (active, sources, ...) from a server been changed
            var intersection = this.LatestLogFilesCheckCache.Intersect(newServerCount);
            if (intersection.Count() != this.LatestLogFilesCheckCache.Count)
            {
                this.LatestLogFilesCheckCache = newServerCount;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Decides where parsing starts and runs the parser. fileProcessed becomes true only when
        /// ParseFile was called, and last then holds the position it reached.
        /// </summary>
        private ServerEventListPair Parse(EntityLog log, Server server, CollectorLogInfo logInfo, BackgroundWorker logWorker, DoWorkEventArgs logWorkerArgs,
            out long last, out bool fileProcessed, out LogFileParser logParser)
        {
            string localFileName = log.GetLocalFileName(this.LogFileFolder);
            ServerEventListPair toInsert = new ServerEventListPair();
            last = 0;
            fileProcessed = false;
            logParser = null;
            FileInfo logFile;

            if (File.Exists(localFileName))
            {
                logFile = new FileInfo(localFileName);
                // The current file size is stored on both the entity and the CollectorLogInfo. The
                // worker later persists it as Length.
                logInfo.Length = log.Length = logFile.Length;
            }
            else
            {
                string message = String.Format(Resources.CollectorLogFileNotFound, localFileName);
                logInfo.SetProgress(0, message);
                logWorker.ReportProgress(0, ApplicationEvent.Information(message));
                // A missing file yields the empty result, with fileProcessed false and a null
                // parser.
                return toInsert;
            }

            logParser = new LogFileParser(server.GetTimeZoneFactor(), logWorker, logWorkerArgs, server);

            //
            // reference vector
            string currentFirstLine = logParser.GetFirstDataLine(localFileName);

            // A different first data line means the file was replaced or truncated at the start.
            // The new line is stored and parsing restarts at 0, whatever the old marker was.
            if (log.FirstDataLine != currentFirstLine)
            {
                //
                // Fall2: Referenzbruch: der erste Datensatz ist nicht zwangsläufig beim Re-Boot gelöscht bzw.
                // wurde durch einen anderen Datensatz ersetzt -> alle Read/Write Markierungen auf "0" zurücksetzen
                //
                log.FirstDataLine = currentFirstLine;
                log.PrimaryMarkerEnd = 0; // von vorne neu parsen

                logInfo.SetProgress(0, Resources.LogFileReferenceBroken);
                logWorker.ReportProgress(0, Resources.LogFileReferenceBroken);
            }
            else
            {
                // keine weiteren neuen Datenzeilen?
                if (log.PrimaryMarkerEnd == log.Length)
                    return toInsert;

                // For example, a marker of 5000 with a file of 3000 bytes is only reported.
                // Nothing is parsed and the marker is left as it is.
                if (log.PrimaryMarkerEnd > log.Length)
                {
                    logInfo.SetProgress(0, Resources.LogLastLengthGreater);
                    logWorker.ReportProgress(0, ApplicationEvent.Information(Resources.LogLastLengthGreater));
                    return toInsert;
                }
            }

            logWorker.ReportProgress(0, ApplicationEvent.Information(
                    String.Format(Resources.ParsingFile, Path.GetFileName(localFileName))
                    ));

            // parse
            toInsert = logParser.ParseFile(localFileName, log.PrimaryMarkerEnd,
                this.MaxBytesPerParsingCycle, this.MaxSessionsPerParsingCycle, out last);
            fileProcessed = true;

            return toInsert;
        }

        /// <summary>
        /// True when no cycle has been recorded yet or more than 5 seconds have passed since
        /// LatestCollectorCycle.
        /// </summary>
        private bool CheckForProfileChanges()
        {
            if (this.LatestCollectorCycle.HasValue)
                return (DateTime.Now > (this.LatestCollectorCycle.Value.Add(logParsingIntervall)));

            return true;
        }

        /// <summary>
        /// True when no folder scan has been recorded yet or the last one is more than one minute
        /// old.
        /// </summary>
        private bool HasLogFileFolderChanged()
        {
            if (this.LatestLogFilesCheck.HasValue)
                return DateTime.Now > this.LatestLogFilesCheck.Value.Add(this.cycle);

            return true;
        }

        /// <summary>
        /// Decides whether the loop must reload profiles. It reports true when the server
        /// properties changed, or when the once-a-minute folder scan registered new files.
        /// </summary>
        private bool HasNewLogFiles()
        {
            this.LatestCollectorCycle = DateTime.Now;
            // Returns null after logging a database failure, and the method then reports no
            // change.
            var serverList = this.LoadProfiles();

            if (serverList == null)
                return false;

            // if any had been changed / add / removed
            if (this.HasServerListCountChanged(serverList))
            {
                this.LogEvent(ApplicationEvent.Information(Resources.CheckLogFilesPropertiesChanged));
                return true;
            }

            // if after the last check the time has been exceeded
            if (!this.HasLogFileFolderChanged())
                return false;

            return this.LoadTranscodeProfiles(serverList);
        }

        /// <summary>
        /// Records the scan time, then registers every file that passes the extension filter and
        /// does not yet match a known log's local path. Returns true when at least one file was
        /// new.
        /// </summary>
        private bool LoadTranscodeProfiles(IEnumerable<Server> serverList)
        {
            List<string> newLogFiles = new List<string>();

            this.LatestLogFilesCheck = DateTime.Now;

            foreach (Server server in serverList)
            {
                // load transcode files
                var sourceFiles = this.LoadTranscodeProfiles(server);
                // A server whose listing failed (null) or found nothing is skipped.
                if (sourceFiles == null || sourceFiles.Count == 0)
                    continue;

                // identifiziere neue Einträge
                foreach (string logSourceFile in sourceFiles)
                {
                    // nur bestimmte Typen zulassen
                    if (!IsAllowedLogFileType(logSourceFile))
                        continue;

                    // neuer Eintrag?
                    bool found = false;
                    foreach (EntityLog log in server.Logs)
                    {
                        // The full paths are compared with string.Equals, which is exact and
                        // case-sensitive, so a path that differs only in case counts as a new
                        // file.
                        if (logSourceFile.Equals(log.GetLocalFileName(LogFileFolder)))
                        {
                            found = true;
                            break;
                        }
                    }

                    // ansonsten der Serverkollektion und der Datenbank hinzufügen
                    if (!found)
                    {
                        // The file is registered in the database through AddNewLog and counted for
                        // the summary message.
                        this.AddNewLog(server, logSourceFile);
                        newLogFiles.Add(logSourceFile);
                    }
                }
            }

            if (newLogFiles.Count > 0)
            {
                // One new file uses a fixed message. More than one uses a message formatted with
                // the count.
                string count = (newLogFiles.Count == 1 ? Resources.NoLogFileFound : String.Format(Resources.NoLogFilesFound, newLogFiles.Count));
                this.LogEvent(ApplicationEvent.Information(count));
            }
            return newLogFiles.Count != 0;
        }

        /// <summary>
        /// Lists candidate files from the server's FTP log directory plus every Sources line, each
        /// read as a directory and a file-name pattern. It returns null after logging an exception,
        /// and the caller then skips the server.
        /// </summary>
        private List<string> LoadTranscodeProfiles(Server server)
        {
            if (server == null)
                return null;

            try
            {
                List<string> retValue = new List<string>();

                // lese alle existierenden Dateien im Eingabeverzeichnis
                var directory = server.GetFtpLogFilesDirectory(this.LogFileFolder);
                if (Directory.Exists(directory))
                {
                    retValue.AddRange(Directory.GetFiles(directory));
                }

                // ergänzen um Sourceeinträge des Servers
                if (String.IsNullOrEmpty(server.Sources)) return retValue;

                // Sources holds one entry per line. For example, a line D:\logs\*.log lists the
                // files matching *.log in D:\logs.
                StringReader reader = new StringReader(server.Sources);
                while (reader.Peek() >= 0)
                {
                    string file = reader.ReadLine();
                    if (Directory.Exists(Path.GetDirectoryName(file)))
                    {
                        string[] rFiles = Directory.GetFiles(Path.GetDirectoryName(file), Path.GetFileName(file));
                        retValue.AddRange(rFiles);
                    }
                    else
                    {
                        // A missing directory is logged through the class's log4net logger and the
                        // remaining lines are still read.
                        log.ErrorFormat(Resources.CollectorLogVanished, file, server.Name);
                    }
                }
                return retValue;
            }
            catch (Exception exc)
            {
                string message = String.Format(Resources.CollectorNewLogFiles, server.Name, server.Id);
                this.LogException(message, exc);

                return null;
            }
        }

        /// <summary>
        /// Returns false when the extension, which Path.GetExtension returns with its leading dot,
        /// matches any of the six listed constants in any letter case. Every other extension, and a
        /// file with none, is allowed.
        /// </summary>
        private static bool IsAllowedLogFileType(string fileName)
        {
            string extension = Path.GetExtension(fileName);

            return 
                // straight server log
                !(String.Equals(extension, ServerEventManager.REGEX_LOGFILE_EXTENSION_RECEIVE_STREAMS, StringComparison.InvariantCultureIgnoreCase) ||
                 // straight streaming log
                 String.Equals(extension, ServerEventManager.REGEX_LOGFILE_EXTENSION_RECEIVE_SESSIONS, StringComparison.InvariantCultureIgnoreCase) ||
                 // server + streaming log
                 String.Equals(extension, ServerEventManager.REGEX_LOGFILE_EXTENSION_RECEIVE_ALL, StringComparison.InvariantCultureIgnoreCase) ||
                 // mux log
                 String.Equals(extension, ServerEventManager.REGEX_LOGFILE_EXTENSION_ADIRECTSTREAMS, StringComparison.InvariantCultureIgnoreCase) ||
                 // hm-files
                 String.Equals(extension, ServerEventManager.REGEX_LOGFILE_EXTENSION_HSM, StringComparison.InvariantCultureIgnoreCase) ||
                 // jet-files
                 String.Equals(extension, ServerEventManager.REGEX_LOGFILE_EXTENSION_MDB, StringComparison.InvariantCultureIgnoreCase));
        }

        /// <summary>
        /// Returns all servers that have a channel, with their Logs loaded, or null after logging a
        /// database failure.
        /// </summary>
        private IList<Server> LoadProfiles()
        {
            ISession session = null;

            try
            {
                session = NHibernateSessionManager.Instance.SessionFactory.OpenSession();
                IList<Server> serverList = Server.GetAllWithChannel(session);

                // Logs innerhalb der offenen Session laden
                foreach (Server server in serverList)
                {
                    // Walking Logs inside the open session loads the collection, so callers can
                    // read server.Logs after the session is closed.
                    foreach (EntityLog log in server.Logs)
                    {
                    }
                }

                return serverList;
            }
            catch (Exception exc)
            {
                this.LogException(Resources.LogGetLog, exc);
                return null;
            }
            finally
            {
                session.Terminate();
            }
        }

        /// <summary>
        /// Same as LoadProfiles, but limited to the servers of one profile reloaded by id.
        /// </summary>
        private IList<Server> LoadSpecificProfiles(Profile profile)
        {
            ISession session = null;

            try
            {
                session = NHibernateSessionManager.Instance.SessionFactory.OpenSession();
                Profile profileM = Profile.GetById(profile.Id, session);
                var serverList = Server.GetByProfile(profileM, session);

                // Logs innerhalb der offenen Session laden
                foreach (Server serverM in serverList)
                {
                    foreach (EntityLog log in serverM.Logs) { }
                }

                return serverList;
            }
            catch (Exception exc)
            {
                this.LogException(Resources.LogGetLog, exc);
                return null;
            }
            finally
            {
                session.Terminate();
            }
        }

        /// <summary>
        /// Returns null after logging a database failure, so callers must be ready for a missing
        /// log.
        /// </summary>
        private EntityLog LoadLog(int logId)
        {
            ISession session = null;

            try
            {
                session = NHibernateSessionManager.Instance.SessionFactory.OpenSession();
                return EntityLog.GetById(logId, session);
            }
            catch (Exception exc)
            {
                this.LogException(Resources.CollectorLastLogEntryOther, exc);
                return null;
            }
            finally
            {
                session.Terminate();
            }
        }

        /// <summary>
        /// Returns null after logging a database failure.
        /// </summary>
        private Server LoadServer(int serverId)
        {
            ISession session = null;

            try
            {
                session = NHibernateSessionManager.Instance.SessionFactory.OpenSession();
                return Server.GetById(serverId, session);
            }
            catch (Exception exc)
            {
                this.LogException(Resources.CollectorLastLogEntryOther, exc);
                return null;
            }
            finally
            {
                session.Terminate();
            }
        }

        /// <summary>
        /// Tries a non-forced parsing lock in its own session and transaction. On failure it rolls
        /// back, logs, and returns false instead of throwing.
        /// </summary>
        private bool LockLogRecordFile(Server server)
        {
            if (server == null)
                return false;

            ISession session = null;
            bool locked;

            try
            {
                try
                {
                    session = NHibernateSessionManager.Instance.SessionFactory.OpenSession();
                    session.BeginTransaction();
                    locked = Server.LockParsing(server.Id, session, false);
                    session.Transaction.Commit();
                }
                catch (Exception exc)
                {
                    if (session != null)
                        session.Transaction.Rollback();

                    string message = String.Format(Resources.CollectorMgrLogRecordLockError, server.Name, server.Id);
                    this.LogException(message, exc);

                    locked = false;
                }
            }
            finally
            {
                session.Terminate();
            }

            return locked;
        }

        private bool LockServerParsing(Server server, ISession session)
        {
            return this.LockServerParsing(server, session, false);
        }

        /// <summary>
        /// Runs its own transaction on the caller's session and commits it. This lets
        /// LockLogRecordFile reuse one session for the plain attempt and then the forced one. A
        /// null server or session returns false.
        /// </summary>
        private bool LockServerParsing(Server server, ISession session, bool force)
        {
            if (server == null || session == null)
                return false;

            try
            {
                session.BeginTransaction();
                bool locked = Server.LockParsing(server.Id, session, force);
                session.Transaction.Commit();

                return locked;
            }
            catch (Exception exc)
            {
                session.Transaction.Rollback();

                string message = String.Format(Resources.CollectorMgrLogRecordLockError, server.Name, server.Id);
                this.LogException(message, exc);

                return false;
            }
        }

        /// <summary>
        /// Releases the server's parsing lock in its own transaction. Errors are logged and not
        /// thrown, so the finally block in OnCollectorDoWorker always completes.
        /// </summary>
        private void UnLockLogRecordFile(Server server)
        {
            if (server == null)
                return;

            ISession session = null;

            try
            {
                session = NHibernateSessionManager.Instance.SessionFactory.OpenSession();
                session.BeginTransaction();

                // Freigabe der Serverzeile
                Server.UnLockParsing(server.Id, session, true);
                session.Transaction.Commit();
            }
            catch (Exception exc)
            {
                if (session != null)
                    session.Transaction.Rollback();

                string message = String.Format(Resources.CollectorMgrLogRecordUnLockError, server.Name, server.Id);
                this.LogException(message, exc);
            }
            finally
            {
                session.Terminate();
            }
        }

        /// <summary>
        /// Creates a log entity for a newly found file, with its name and current size, adds it to
        /// the server reloaded in this session, and flushes. It returns false after logging a
        /// failure, and also for a null server or an empty name.
        /// </summary>
        private bool AddNewLog(Server server, string fileName)
        {
            if (server == null || String.IsNullOrEmpty(fileName))
                return false;

            ISession session = null;
            FileInfo logFile = new FileInfo(fileName);

            try
            {
                session = NHibernateSessionManager.Instance.SessionFactory.OpenSession();

                Server serverM = Server.GetById(server.Id, session);
                EntityLog log = new EntityLog();
                log.Filename = logFile.Name;
                log.Length = logFile.Length;
                // The directory is stored only when the full path does not contain the profile's
                // serial. Otherwise Directory stays null.
                log.Directory = !fileName.Contains(serverM.MediaProgram.Profile.Serial.ToString()) ? Path.GetDirectoryName(fileName) : null;

                serverM.AddLog(log);

                session.SaveOrUpdate(log);
                session.Flush();

                return true;
            }
            catch (Exception exc)
            {
                string message = String.Format(Resources.CollectorNewSourceFileEntryFail, fileName, server.Name, server.Id);
                this.LogException(message, exc);

                return false;
            }
            finally
            {
                session.Terminate();
            }
        }

        /// <summary>
        /// Adds a value to the per-timestamp session total. Values for an existing timestamp are
        /// summed.
        /// </summary>
        private void AddCounter(DateTime key, long val)
        {
            lock (this.MutEx)
            {
                // Once more than 1800 entries exist, only the newest 120 are kept. For example,
                // with 1801 entries the indices 1681 to 1800 survive, and the new value then makes
                // 121.
                if (this.GlobalCounter.Count > 1800)
                {
                    SortedDictionary<DateTime, long> cache = new SortedDictionary<DateTime, long>();

                    long i = 0, m = this.GlobalCounter.Count;
                    foreach (KeyValuePair<DateTime, long> p in this.GlobalCounter)
                    {
                        if (i >= m - 120)
                            cache.Add(p.Key, p.Value);

                        i++;
                    }

                    this.GlobalCounter = cache;
                }

                if (this.GlobalCounter.ContainsKey(key))
                    this.GlobalCounter[key] += val;
                else
                    this.GlobalCounter.Add(key, val);
            }
        }

        /// <summary>
        /// Checks the logs of all servers, including inactive ones, because a worker could still be
        /// running for a server that was since deactivated.
        /// </summary>
        private bool LogsAreRunning()
        {
            var q =
                from to in this.CollectorInfo.Profiles.SelectMany(e => e.Servers, (e, g) => new { e, g })
                from tologs in to.g.Logs
                select tologs;

            // is any is busy
            return q.Any(c => c.ParsingWorker != null && c.ParsingWorker.IsBusy);
        }

        /// <summary>
        /// Requests cancellation from every worker and blocks until none is busy. It then detaches
        /// and disposes them and clears ProcessingCache. This runs on the loop thread during
        /// reloads and on the caller's thread in Stop.
        /// </summary>
        private void CancelParsing()
        {
            if (CollectorInfo == null)
                return;

            IEnumerable<CollectorLogInfo> q =
                from to in this.CollectorInfo.Profiles.SelectMany(e => e.Servers, (e, g) => new { e, g })
                from tologs in to.g.Logs
                where tologs.ParsingWorker != null
                select tologs;

            foreach (CollectorLogInfo logInfo in q)
            {
                logInfo.ParsingWorker.CancelAsync();
            }

            // Polls once a second, so the caller stays blocked until the last worker has
            // completed.
            while (this.LogsAreRunning())
            {
                Thread.Sleep(1000);
            }

            IEnumerable<CollectorLogInfo> dispose =
                from to in this.CollectorInfo.Profiles.SelectMany(e => e.Servers, (ele, g) => new { ele, g })
                from logs in to.g.Logs
                where logs.ParsingWorker != null
                select logs;

            // detach
            foreach (CollectorLogInfo logInfo in dispose)
            {
                this.CheckWorkerHasBeenDisposed(logInfo);
            }

            lock (this.MutEx)
            {
                this.ProcessingCache.Clear();
            }
        }

        /// <summary>
        /// This helper and the ones below do nothing when the needed injected logger is missing.
        /// LogEvent needs only Logger, the others need both Logger and Log.
        /// </summary>
        [DebuggerStepThrough]
        private void LogInfo(string message)
        {
            if (Logger == null || Log == null)
                return;

            this.Logger.LogInfo(Log, message, null);
        }

        [DebuggerStepThrough]
        private void LogEvent(ApplicationEvent appEvent)
        {
            if (this.Logger == null)
                return;

            this.Logger.Log(appEvent);
        }

        [DebuggerStepThrough]
        private void LogWarning(string message, Exception exception)
        {
            if (this.Logger != null && this.Log != null)
                this.Logger.LogWarn(Log, message, exception);
        }

        [DebuggerStepThrough]
        private void LogException(string message, Exception exception)
        {
            if (Logger == null || Log == null)
                return;

            this.Logger.LogError(Log, message, exception);
        }

        private void CheckWorkerHasBeenCreated(CollectorLogInfo logInfo)
        {
            if (logInfo == null)
                return;

            if (logInfo.ParsingWorker == null)
                this.CreateParsingWorker(logInfo);
        }

        /// <summary>
        /// Builds a worker with progress and cancellation enabled and wires all three handlers. It
        /// is registered in ProcessingCache under MutEx, because the progress handler finds the log
        /// through that entry.
        /// </summary>
        private void CreateParsingWorker(CollectorLogInfo logInfo)
        {
            if (logInfo == null) return;

            lock (this.MutEx)
            {
                logInfo.ParsingWorker = new BackgroundWorker
                {
                    WorkerReportsProgress = true,
                    WorkerSupportsCancellation = true
                };

                logInfo.ParsingWorker.DoWork += this.OnCollectorDoWorker;
                logInfo.ParsingWorker.ProgressChanged += this.OnCollectorProgressCollectorChanged;
                logInfo.ParsingWorker.RunWorkerCompleted += this.OnCollectorWorkerCompleted;

                this.ProcessingCache.Add(logInfo.ParsingWorker, logInfo);
            }
        }

        /// <summary>
        /// Detaches the handlers, disposes the worker and clears the reference, so the next pass
        /// creates a fresh worker. The ProcessingCache entry is removed only by the Clear in
        /// CancelParsing.
        /// </summary>
        private void CheckWorkerHasBeenDisposed(CollectorLogInfo logInfo)
        {
            if (logInfo == null || logInfo.ParsingWorker == null)
                return;

            lock (this.MutEx)
            {
                logInfo.ParsingWorker.DoWork -= this.OnCollectorDoWorker;
                logInfo.ParsingWorker.ProgressChanged -= this.OnCollectorProgressCollectorChanged;
                logInfo.ParsingWorker.RunWorkerCompleted -= this.OnCollectorWorkerCompleted;

                logInfo.ParsingWorker.Dispose();
                logInfo.ParsingWorker = null;
            }
        }
        #endregion Private
        #endregion Methods
    }
}
