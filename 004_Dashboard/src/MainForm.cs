/*
 * Runs a background loop that repeatedly rebuilds the selected profile's real-time listener data,
 * and provides a small dialog that renames a docked panel. Each cycle of RealTimeWorker loads the
 * capped server list, refreshes the shared DashboardModel through RealTimeManager, and reports
 * progress. In the Advanced edition it then writes the user lists to disk and may upload them by
 * FTP. It then waits out the rest of the configured interval, and the wait ends early when the
 * mode, the profile or the suspension flag changes. The worker and the UI thread share the
 * DashboardModel and communicate only through ReportProgress payloads, which are either
 * ApplicationEvent objects or plain strings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BriveZo.Business;
using BriveZo.Business.Core.Extensibility;
using BriveZo.Business.Domain;
using BriveZo.Business.Domain.Summaries;
using BriveZo.Business.Managers;
using BriveZo.Core.Win;
using BriveZo.Core.Win.Licensing;
using BriveZo.Core.Win.Logging;
using BriveZo.Core.Win.Model;
using BriveZo.Dashboard.Plugins;
using BriveZo.Dashboard.Presentation;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Ninject;

/// <summary>
/// The worker is created by MainForm and reads the form's log, loggers and geolocator once, in its
/// constructor. It keeps cycling until CancelAsync is called, and every cycle mutates the shared
/// dashboardModel from the worker thread.
/// </summary>
internal sealed class RealTimeWorker : BackgroundWorker
{
    /// <summary>
    /// This is the suspension flag behind IsSuspended and SetSuspended: while it is set, no cycle
    /// refreshes the model.
    /// </summary>
    private Boolean stop;

    /// <summary>
    /// Holds the real-time mode seen on the previous cycle and is compared against the model to
    /// detect a mode switch. It is nullable but is always assigned before .Value is read.
    /// </summary>
    private RealTimeMode? initialComponentMode;

    /// <summary>
    /// Holds the profile refreshed in the current cycle, so the pause can tell when the user
    /// selects another profile.
    /// </summary>
    private Profile initialProfile;

    private DashboardModel dashboardModel;

    private GeoLocator geoLocator;

    private log4net.ILog log;

    private ILogger logger;

    private MainForm mainForm;

    public RealTimeWorker(DashboardModel model, MainForm parent)
    {
        dashboardModel = model;
        log = parent.Log;
        geoLocator = parent.GetOrCreateGeoLocator();
        logger = parent.Logger;
        mainForm = parent;

        // ReportProgress throws InvalidOperationException and CancelAsync is refused unless these
        // two flags are set, and the loop depends on both.
        WorkerReportsProgress = true;
        WorkerSupportsCancellation = true;

        DoWork += (sender, e) =>
                      {
                          while (true)
                          {
                              ReportProgress(0, ApplicationEvent.Information(BriveZo.Resources.Properties.Resources.RealTimeWorkerStarted));

                              var sw = new System.Diagnostics.Stopwatch();

                              // Takes a snapshot of the current mode and starts from an empty
                              // RealTimeData, so a new run never inherits data from an earlier
                              // one.
                              initialComponentMode = dashboardModel.RealTimeData.Mode;
                              dashboardModel.RealTimeData = new RealTimeData { Mode = initialComponentMode.Value };

                              while (!CancellationPending)
                              {
                                  // While suspended the model is not refreshed.
                                  if (IsSuspended())
                                  {
                                      System.Threading.Thread.Sleep(1000);
                                      continue;
                                  }

                                  sw.Reset();
                                  sw.Start();

                                  // The server list is rebuilt on every cycle, so changes to the
                                  // profile's programs or the license cap take effect on the next
                                  // refresh.
                                  LoadDomainServersForSelectedProfileFromDatabase();

                                  // A mode switch since the last cycle discards the gathered data
                                  // and starts fresh in the new mode. Otherwise the same
                                  // RealTimeData object is refreshed again.
                                  if (initialComponentMode != dashboardModel.RealTimeData.Mode)
                                  {
                                      initialComponentMode = dashboardModel.RealTimeData.Mode;
                                      dashboardModel.RealTimeData = new RealTimeData { Mode = initialComponentMode.Value };
                                  }
                                  else
                                  {
                                      initialComponentMode = dashboardModel.RealTimeData.Mode;
                                  }

                                  initialProfile = dashboardModel.SelectedProfile;

                                  try
                                  {
                                      // The call receives the worker itself, the geolocator, the
                                      // time span and the configured duration and cache settings.
                                      // LoadFromRealTimeData then pulls the results into the
                                      // model's views.
                                      RealTimeManager.FillRealTimeDataAndGeolocateSessions(dashboardModel.SelectedProfile, dashboardModel.RealTimeData, dashboardModel.DomainServers, initialComponentMode, BriveZo.Dashboard.Properties.Settings.Default.MaxDurationInRealTimeReports, this, geoLocator, dashboardModel.Span, BriveZo.Dashboard.Properties.Settings.Default.InternalCache);

                                      dashboardModel.LoadFromRealTimeData();

                                      // The enum name is used as a string payload. ProgressChanged
                                      // matches it and raises a model change so that views
                                      // refresh.
                                      ReportProgress(100, Enum.GetName(typeof(ModelChangeMask), ModelChangeMask.ActiveUsersUpdated));

                                      // File output and FTP upload are run only for the Advanced
                                      // license edition.
                                      if (Program.GetLicense().Edition == ProductEdition.Advanced)
                                          DumpRealTimeDataToDisk();
                                  }
                                  catch (Exception ex)
                                  {
                                      // A failed refresh is reported as an error event and logged
                                      // on the UI side. The loop still goes on to the pause and
                                      // retries on the next cycle.
                                      ReportProgress(0, ApplicationEvent.Error(log, ex, ex.Message));
                                  }

                                  sw.Stop();

                                  // The time the refresh took is subtracted from the interval so
                                  // that cycles start about WorkerMaxPauseTime apart. For example,
                                  // with a maximum of 30 s and a 12 s refresh, the pause is 18 s.
                                  // A refresh that overruns gives a zero or negative value, which
                                  // Pause raises to 1.
                                  Pause(BriveZo.Dashboard.Properties.Settings.Default.WorkerMaxPauseTime - (Int32)sw.Elapsed.TotalSeconds, this, delegate
                                      {
                                          // A suspension request ends this pause; the loop then
                                          // waits until updates are resumed.
                                          if (IsSuspended())
                                              return false;

                                          if (initialComponentMode != dashboardModel.RealTimeData.Mode)
                                              return false;

                                          if (initialProfile != dashboardModel.SelectedProfile)
                                          {
                                              return false;
                                          }

                                          return true;
                                      });
                              }
                              // The worker only gets here after cancellation, which ends DoWork so
                              // that RunWorkerCompleted logs the stop.
                              return;
                          }
                      };

        // BackgroundWorker raises this on the thread that started it, so the title and logger
        // updates run there. ApplicationEvent payloads go to the logger and every other payload
        // becomes the window title, including the enum names and pause countdowns.
        ProgressChanged += (sender, e) =>
        {
            if (e.UserState != null)
            {
                if (e.UserState.GetType() == typeof(ApplicationEvent))
                    logger.Log((ApplicationEvent)e.UserState);
                else
                    parent.SetTitle(e.UserState.ToString());

                if (e.UserState.ToString() == Enum.GetName(typeof(ModelChangeMask), ModelChangeMask.ActiveUsersUpdated))
                    ModelController.Instance.RaiseModelChange(this, new ModelChangeEventArgs(this.GetType()));
            }
            return;
        };

        RunWorkerCompleted += (sender, e) =>
                                  {
                                      logger.LogInfo(log, BriveZo.Resources.Properties.Resources.RealTimeWorkerStopped, null);
                                  };
    }

    public Boolean IsSuspended()
    {
        return stop;
    }

    public void SetSuspended(Boolean value)
    {
        stop = value;
    }

    /// <summary>
    /// Writes the users XML and JSON files (only with RealTimeDataIncludeUsers), the long-term
    /// users XML and JSON files (always), and an XML file merging both (only with
    /// RealTimeDataIncludeUsers). When an FTP target is configured, it then uploads them.
    /// </summary>
    private void DumpRealTimeDataToDisk()
    {
        try
        {
            // Does nothing when neither an FTP target nor an output directory is set. An empty,
            // non-null directory passes this check, and the temp directory is then used.
            if (string.IsNullOrEmpty(dashboardModel.SelectedProfile.RealTimeDataFtp) &&
                 dashboardModel.SelectedProfile.RealTimeDataOutputDirectory == null)
                return;

            ReportProgress(100, Enum.GetName(typeof(ModelChangeMask), ModelChangeMask.DumpingToDisk));

            var directory = ApplicationInfo.TempDirectory;

            if (!string.IsNullOrEmpty(dashboardModel.SelectedProfile.RealTimeDataOutputDirectory))
                directory = dashboardModel.SelectedProfile.RealTimeDataOutputDirectory;

            var s = new System.Web.Script.Serialization.JavaScriptSerializer();

            System.Xml.Serialization.XmlSerializer serializer = null;

            if (dashboardModel.SelectedProfile.RealTimeDataIncludeUsers)
            {
                serializer = new System.Xml.Serialization.XmlSerializer(dashboardModel.ActiveUsers.GetType());

                using (var sw = new System.IO.StreamWriter(System.IO.Path.Combine(directory, BriveZo.Resources.Properties.Resources.UsersSerialized)))
                {
                    serializer.Serialize(sw, dashboardModel.ActiveUsers);
                    sw.Flush();
                    sw.Close();
                }

                // JavaScriptSerializer throws on output longer than its default MaxJsonLength, so
                // the limit is raised for large user lists.
                s.MaxJsonLength = Int32.MaxValue;
                var json = s.Serialize(dashboardModel.ActiveUsers);
                System.IO.File.WriteAllText(System.IO.Path.Combine(directory, BriveZo.Resources.Properties.Resources.UsersJson), json);
            }

            // The long-term list is written whatever RealTimeDataIncludeUsers says.
            serializer = new System.Xml.Serialization.XmlSerializer(dashboardModel.LastUsers.GetType());

            // LongTermUsers
            using (var sw = new System.IO.StreamWriter(System.IO.Path.Combine(directory, BriveZo.Resources.Properties.Resources.LongTermUsersSerialized)))
            {
                serializer.Serialize(sw, dashboardModel.LastUsers);
                sw.Flush();
                sw.Close();
            }

            s = new System.Web.Script.Serialization.JavaScriptSerializer();
            s.MaxJsonLength = Int32.MaxValue;

            var jsonldt = s.Serialize(dashboardModel.LastUsers);
            System.IO.File.WriteAllText(System.IO.Path.Combine(directory, BriveZo.Resources.Properties.Resources.LongTermUsersJson), jsonldt);

            if (dashboardModel.SelectedProfile.RealTimeDataIncludeUsers)
            {
                // UserMerge
                var xActive = System.Xml.Linq.XDocument.Load(System.IO.Path.Combine(directory, BriveZo.Resources.Properties.Resources.UsersSerialized));
                var xLast = System.Xml.Linq.XDocument.Load(System.IO.Path.Combine(directory, BriveZo.Resources.Properties.Resources.LongTermUsersSerialized));

                // Both files written above are read back, and the long-term users' elements are
                // appended under the active users' root. The merged document therefore keeps the
                // active list's root element.
                xActive.Root.Add(xLast.Root.Elements());

                using (var sw = System.Xml.XmlWriter.Create(System.IO.Path.Combine(directory, BriveZo.Resources.Properties.Resources.MergedUsersSerialized)))
                {
                    xActive.WriteTo(sw);
                    sw.Flush();
                    sw.Close();
                }
            }

            // Without an FTP target the files stay only in the output or temp directory.
            if (string.IsNullOrEmpty(dashboardModel.SelectedProfile.RealTimeDataFtp))
                return;

            ReportProgress(100, Enum.GetName(typeof(ModelChangeMask), ModelChangeMask.UploadingDataToFtp));

            var ftpServer = FtpServer.FromString(dashboardModel.SelectedProfile.RealTimeDataFtp);

            // Upload order is users XML, long-term XML, merged XML, long-term JSON, then users
            // JSON. That is five uploads with RealTimeDataIncludeUsers set and two without it.
            var queue = new Queue<FtpTask>();

            if (dashboardModel.SelectedProfile.RealTimeDataIncludeUsers)
                queue.Enqueue(new FtpTask(System.IO.Path.Combine(directory, BriveZo.Resources.Properties.Resources.UsersSerialized), BriveZo.Resources.Properties.Resources.UsersSerialized, ftpServer, FtpTaskType.NotRemote));

            queue.Enqueue(new FtpTask(System.IO.Path.Combine(directory, BriveZo.Resources.Properties.Resources.LongTermUsersSerialized), BriveZo.Resources.Properties.Resources.LongTermUsersSerialized, ftpServer, FtpTaskType.NotRemote));

            if (dashboardModel.SelectedProfile.RealTimeDataIncludeUsers)
                queue.Enqueue(new FtpTask(System.IO.Path.Combine(directory, BriveZo.Resources.Properties.Resources.MergedUsersSerialized), BriveZo.Resources.Properties.Resources.MergedUsersSerialized, ftpServer, FtpTaskType.NotRemote));

            queue.Enqueue(new FtpTask(System.IO.Path.Combine(directory, BriveZo.Resources.Properties.Resources.LongTermUsersJson), BriveZo.Resources.Properties.Resources.LongTermUsersJson, ftpServer, FtpTaskType.NotRemote));

            if (dashboardModel.SelectedProfile.RealTimeDataIncludeUsers)
                queue.Enqueue(new FtpTask(System.IO.Path.Combine(directory, BriveZo.Resources.Properties.Resources.UsersJson), BriveZo.Resources.Properties.Resources.UsersJson, ftpServer, FtpTaskType.NotRemote));

            var ftpUploader = new BriveZo.Business.Utilities.FtpUpload();

            // Files are uploaded one at a time on the worker thread, so a slow upload delays the
            // next refresh.
            while (queue.Count > 0)
                ftpUploader.ProcessTask(queue.Dequeue(), (FtpServer)null, this, (DoWorkEventArgs)null);
        }
        catch (Exception ex)
        {
            // Any write or upload failure is only logged here. Any files left in the queue are not
            // uploaded, and the worker loop continues.
            log.Error("Fatal exception when trying to dump to FTP " + ex.Message, ex);
        }
    }

    /// <summary>
    /// Returns true while the pause should go on, and false to end it early.
    /// </summary>
    private delegate Boolean WaitCondition();

    private void Pause(Int32 seconds, BackgroundWorker backgroundWorker, WaitCondition doPause)
    {
        if (seconds <= 0)
            seconds = 1;

        // Counts down from seconds to 0, which makes seconds+1 ticks of about one second each.
        // Each tick reports the percentage left: with 18 seconds and 9 remaining, it reports 50.
        for (var remaining = seconds; remaining >= 0 && !backgroundWorker.CancellationPending && doPause(); remaining--)
        {
            backgroundWorker.ReportProgress(Convert.ToInt32((((Decimal)remaining / (Decimal)seconds) * 100)), string.Format(BriveZo.Resources.Properties.Resources.PauseFor, remaining));
            // Skips the sleep when cancellation arrived during this tick, so stopping is not
            // delayed by a further second.
            if (!backgroundWorker.CancellationPending)
                System.Threading.Thread.Sleep(1000);
        }
    }

    /// <summary>
    /// Collects every server of every program in the selected profile in enumeration order, then
    /// applies the license's server cap.
    /// </summary>
    private void LoadDomainServersForSelectedProfileFromDatabase()
    {
        NHibernate.ISession session = null;

        try
        {
            var servers = new List<Server>();

            foreach (var program in dashboardModel.SelectedProfile.MediaPrograms)
            {
                foreach (var server in program.Servers)
                    servers.Add(server);
            }

            // A MaxServers value of -1 means no cap. Otherwise only the first MaxServers entries
            // are kept: with 5 servers and a cap of 3, servers[0] to servers[2] remain.
            if (Program.GetLicense().MaxServers != -1 && servers.Count > Program.GetLicense().MaxServers)
            {
                dashboardModel.DomainServers = new List<Server>();

                for (int i = 0; i < Program.GetLicense().MaxServers; i++)
                {
                    dashboardModel.DomainServers.Add(servers[i]);
                }
            }
            else
                dashboardModel.DomainServers = servers;
        }
        finally
        {
            session.Terminate();
        }
    }
}

/// <summary>
/// Small fixed tool window that edits a DockPanel's caption. The caption is written back only when
/// OK is pressed.
/// </summary>
public sealed class RenameTabDialog : XtraForm
{
    private DevExpress.XtraBars.Docking.DockPanel reference;

    private IContainer components;

    private SimpleButton cmdOk;

    private TextEdit textBox;

    private SimpleButton cmdCancel;

    /// <summary>
    /// A null panel is rejected with ArgumentException before the controls are built.
    /// </summary>
    public RenameTabDialog(DevExpress.XtraBars.Docking.DockPanel panel)
    {
        if (panel == null)
            throw new ArgumentException(BriveZo.Resources.Properties.Resources.DockPanelIsRequired, "panel");

        InitializeComponent();
        textBox.Text = panel.Text;
        reference = panel;
    }

    private void cmdCancel_Click(object sender, EventArgs e)
    {
        Close();
    }

    private void cmdOk_Click(object sender, EventArgs e)
    {
        // Sets both Text and TabText so the panel header and its tab show the same new name.
        reference.Text = reference.TabText = textBox.Text;
        Close();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();

        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the controls, with names and captions resolved through StringDecoder. The dialog
    /// result, AcceptButton and CancelButton settings make Enter act as OK and Esc as Cancel.
    /// </summary>
    private void InitializeComponent()
    {
        cmdOk = new SimpleButton();
        textBox = new TextEdit();
        cmdCancel = new SimpleButton();
        ((ISupportInitialize)textBox.Properties).BeginInit();
        SuspendLayout();

        cmdOk.DialogResult = DialogResult.OK;
        cmdOk.Location = new Point(124, 40);
        cmdOk.Name = StringDecoder.ResolveString(1222093945);
        cmdOk.Size = new Size(75, 23);
        cmdOk.TabIndex = 0;
        cmdOk.Text = StringDecoder.ResolveString(1222085469);
        cmdOk.Click += cmdOk_Click;

        textBox.Location = new Point(12, 12);
        textBox.Name = StringDecoder.ResolveString(1222085418);
        textBox.Size = new Size(187, 20);
        textBox.TabIndex = 1;

        cmdCancel.DialogResult = DialogResult.Cancel;
        cmdCancel.Location = new Point(43, 40);
        cmdCancel.Name = StringDecoder.ResolveString(1222093894);
        cmdCancel.Size = new Size(75, 23);
        cmdCancel.TabIndex = 2;
        cmdCancel.Text = StringDecoder.ResolveString(1222085433);
        cmdCancel.Click += cmdCancel_Click;

        AcceptButton = cmdOk;
        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        CancelButton = cmdCancel;
        ClientSize = new Size(211, 76);
        Controls.Add(cmdCancel);
        Controls.Add(textBox);
        Controls.Add(cmdOk);
        FormBorderStyle = FormBorderStyle.FixedToolWindow;
        Name = StringDecoder.ResolveString(1222085386);
        StartPosition = FormStartPosition.Manual;
        Text = StringDecoder.ResolveString(1222085400);
        ((ISupportInitialize)textBox.Properties).EndInit();
        ResumeLayout(false);
    }
}
