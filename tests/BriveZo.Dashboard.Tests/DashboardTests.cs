using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BriveZo.Business.Domain;
using BriveZo.Core.Win;
using BriveZo.Core.Win.Licensing;
using BriveZo.Dashboard.Plugins;
using BriveZo.Dashboard.Presentation;
using BriveZo.Extensibility.Dashboard.Plugins;
using BriveZo.Dashboard.Presentation.Plugins;
using DevExpress.XtraBars.Docking;
using SharpMap.Data.Providers;
using SharpMap.Forms;
using SharpMap.Layers;
using Microsoft.Win32;
using ObreTix.Licensing;
using Xunit;

namespace BriveZo.Dashboard.Tests
{
    [PlugInDescription(Description = "Test panel")]
    public class TestPanel : BasePlugInPanel
    {
    }

    /// <summary>
    /// The Dashboard's jobs through its own classes, behind the licence check: the main form gets the
    /// evaluation licence the code gives within the trial (its first day set in the registry, put back after).
    /// Live data comes from Debian's icecast2 on 127.0.0.1:18000 (.ci/icecast-setup), FTP from the local
    /// vsftpd (.ci/ftp-setup).
    /// </summary>
    public class DashboardTests : IDisposable
    {
        private const string KeyPath = @"SOFTWARE\BriveZo";
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        private readonly object savedFirstUse;
        private readonly string folder = Path.Combine(Path.GetTempPath(), "dashboard-tests-" + Guid.NewGuid().ToString("N"));
        private readonly List<TcpClient> connections = new List<TcpClient>();
        private volatile bool stopped;

        public DashboardTests()
        {
            Directory.CreateDirectory(folder);
            using (var key = Registry.LocalMachine.CreateSubKey(KeyPath))
            {
                savedFirstUse = key.GetValue(RegistryEvaluationMonitor.FirstUseValueName);
                key.SetValue(RegistryEvaluationMonitor.FirstUseValueName, DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            }
            typeof(Program).GetField("m_LicenseInfo", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, new DesktopLicenseManager().GetLicenseInfo(true));
        }

        public void Dispose()
        {
            stopped = true;
            connections.ForEach(c => c.Close());
            using (var key = Registry.LocalMachine.CreateSubKey(KeyPath))
            {
                if (savedFirstUse == null) key.DeleteValue(RegistryEvaluationMonitor.FirstUseValueName, false);
                else key.SetValue(RegistryEvaluationMonitor.FirstUseValueName, savedFirstUse);
            }
            Directory.Delete(folder, true);
        }

        [Fact]
        public void TheWorkerShowsTheLiveListenersOfEachStreamAndSuspendUpdatesHoldsThem()
        {
            MainForm form = NewMainForm(NewProfile("/dashboard"));
            Source("/dashboard");
            Listen("/dashboard");
            Listen("/dashboard");
            var worker = new RealTimeWorker(form.Model, form);
            worker.SetSuspended(true);
            worker.RunWorkerAsync();
            try
            {
                WaitUntil(() => false, 2500);
                Assert.Empty(form.Model.ActiveUsers);

                worker.SetSuspended(false);
                WaitUntil(() => form.Model.ActiveUsers.Count == 2, 20000);
            }
            finally
            {
                worker.CancelAsync();
            }
            var streams = Rendered(form, new StreamGridPanel());
            Assert.Equal(new[] { "Live", "Channel", "2" }, Row(streams, 0).Take(3));
        }

        [Fact]
        public void PanelsListTheModelAndTheStreamFilterHidesADisabledStream()
        {
            MainForm form = NewMainForm(NewProfile("/a"));
            Fill(form, "Live", "Other", "Other");
            var streams = Rendered(form, new StreamGridPanel());
            var users = Rendered(form, new ActiveUsersPanel());
            var display = Rendered(form, new DigitalDisplay());
            Assert.Equal(new[] { "Live:1", "Other:2" }, streams.List.Items.Cast<ListViewItem>().Select(i => i.Text + ":" + i.SubItems[2].Text));
            Assert.Equal(3, users.List.Items.Count);
            Assert.Equal(3, display.Listeners);

            streams.Filters.First().Items.First(i => i.Name == "Other").Enabled = false;
            users.Filters.First().Items.First(i => i.Name == "Other").Enabled = false;
            display.Filters.First().Items.First(i => i.Name == "Other").Enabled = false;

            Assert.Equal(new[] { "Live" }, streams.List.Items.Cast<ListViewItem>().Select(i => i.Text));
            Assert.Equal(1, users.List.Items.Count);
            display.RenderPanel();
            Assert.Equal(1, display.Listeners);
        }

        [Fact]
        public void TheMapMarksThePlacesOfTheShownListeners()
        {
            MainForm form = NewMainForm(NewProfile("/a"));
            Fill(form, "Live", "Live");
            var map = Rendered(form, new WorldMapPanel());
            var box = (MapBox)typeof(WorldMapPanel).GetField("mapBox", Private).GetValue(map);
            Func<int, int> points = layer => ((GeometryFeatureProvider)((VectorLayer)box.Map.Layers[layer]).DataSource).GetFeatures().Count();

            Assert.Equal(new[] { 0, 1 }, new[] { points(1), points(2) });
            Assert.Equal(MapBoxTools.Pan, box.ActiveTool);

            map.Filters.First().Items[0].Enabled = false;
            Assert.Equal(0, points(2));
        }

        [Fact]
        public void ASavedLayoutLoadsBackItsPanelsAndItsProfileAndResetGivesTheDefaults()
        {
            MainForm form = NewMainForm(NewProfile("/a"));
            form.ResetLayout();
            string file = Path.Combine(folder, "layout.nl4c");
            form.SaveLayout(file);

            MainForm loaded = NewMainForm(null);
            Assert.True(loaded.LoadLayout(file));
            Assert.Equal(new[] { "Graph", "Map", "Streams", "Active Users", "Monitoring" }, PlugIns(loaded).Select(p => p.PlugInName));
            Assert.Equal("Live", loaded.Model.SelectedProfile.MediaPrograms[0].Servers[0].Name);
            Assert.False(loaded.LoadLayout(Path.Combine(folder, "missing.nl4c")));
        }

        [Fact]
        public void ACaptionWithAnAmpersandIsSavedAndLoadedAsItIs()
        {
            MainForm form = NewMainForm(NewProfile("/a"));
            DockPanel panel = form.CreatePlugInDockPanel(new AnalogueClock());
            panel.Text = "News & Time";
            string file = Path.Combine(folder, "layout.nl4c");
            form.SaveLayout(file);
            Assert.Equal("News & Time", panel.Text);

            MainForm loaded = NewMainForm(null);
            Assert.True(loaded.LoadLayout(file));
            var dock = (DockManager)typeof(MainForm).GetField("dockManager", Private).GetValue(loaded);
            Assert.Contains("News & Time", dock.Panels.Cast<DockPanel>().Select(p => p.Text));
        }

        [Fact]
        public void APanelIsAddedRenamedAndClosed()
        {
            MainForm form = NewMainForm(NewProfile("/a"));
            DockPanel panel = form.CreatePlugInDockPanel(new AnalogueClock());
            Assert.Equal("Analogue Clock", panel.Text);

            var rename = new RenameTabDialog(panel);
            rename.Show();
            ((Control)typeof(RenameTabDialog).GetField("textBox", Private).GetValue(rename)).Text = "Time";
            ((Button)typeof(RenameTabDialog).GetField("cmdOk", Private).GetValue(rename)).PerformClick();
            Assert.Equal("Time", panel.Text);
            Assert.Equal("Time", panel.TabText);

            panel.Close();
            Assert.Empty(PlugIns(form));
        }

        [Fact]
        public void AnInstalledPlugInIsLoadedBesideTheBuiltInPanels()
        {
            Directory.CreateDirectory(ApplicationInfo.DashboardPlugInsImportDirectory);
            string staged = Path.Combine(ApplicationInfo.DashboardPlugInsImportDirectory, "TestPlugIn.dll");
            File.Copy(typeof(TestPanel).Assembly.Location, staged, true);

            PlugInInstallCommand.Create().WithInstallDirectory(folder).WithStagingDirectory(ApplicationInfo.DashboardPlugInsImportDirectory).Execute();
            SortedList<string, Type> plugIns = PlugInLoaderCommand.Create().WithPluginDirectory(folder)
                .Using(new BriveZo.Core.Win.Logging.Logger()).Using(log4net.LogManager.GetLogger("test")).Cast<PlugInLoaderCommand>().Execute().Result;

            Assert.False(File.Exists(staged));
            Assert.Equal(typeof(TestPanel).FullName, plugIns["Test panel"].FullName);
            Assert.Equal(10, plugIns.Count);
        }

        [Fact]
        public void RealTimeDataIsWrittenToDiskAndUploadedToTheFtpServer()
        {
            Profile profile = NewProfile("/a");
            profile.RealTimeDataOutputDirectory = folder;
            profile.RealTimeDataFtp = "ftp://brivezo:brivezo@127.0.0.1:2121/upload";
            MainForm form = NewMainForm(profile);
            Fill(form, "Live");
            string uploaded = "/var/lib/brivezo-ftp/upload/Users.json";
            File.Delete(uploaded);

            typeof(RealTimeWorker).GetMethod("DumpRealTimeDataToDisk", Private).Invoke(new RealTimeWorker(form.Model, form), null);

            Assert.Equal(new[] { "LongTermUsers.json", "LongTermUsers.xml", "MergedUsers.xml", "Users.json", "Users.xml" },
                Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(f => f));
            Assert.Contains("10.0.0.1", File.ReadAllText(Path.Combine(folder, "Users.json")));
            Assert.Equal(File.ReadAllText(Path.Combine(folder, "Users.json")), File.ReadAllText(uploaded));
        }

        [Fact]
        public void KioskModeTakesTheWholeScreenAndLeavesIt()
        {
            MainForm form = NewMainForm(NewProfile("/a"));
            typeof(MainForm).GetMethod("CreateMainMenu", Private).Invoke(form, null);
            var bar = (CollapsibleBar)typeof(MainForm).GetField("mainMenuBar", Private).GetValue(form);
            MethodInfo kiosk = typeof(MainForm).GetMethod("SetKioskMode", Private);

            kiosk.Invoke(form, new object[] { true });
            Assert.True(form.TopMost);
            Assert.Equal(FormBorderStyle.None, form.FormBorderStyle);
            Assert.Equal(10, bar.GetEndSizeHeight());

            kiosk.Invoke(form, new object[] { false });
            Assert.False(form.TopMost);
            Assert.Equal(4, bar.GetEndSizeHeight());
        }

        [Fact]
        public void SettingsAreSavedFromTheSettingsForm()
        {
            decimal saved = BriveZo.Dashboard.Properties.Settings.Default.DayInterval;
            try
            {
                using (var settings = new SettingsForm(false))
                {
                    settings.Show();
                    var days = (DevExpress.XtraEditors.SpinEdit)typeof(SettingsForm).GetField("spinDayInterval", Private).GetValue(settings);
                    days.Value = saved + 2;
                    days.DataBindings["Value"].WriteValue();
                    ((Button)typeof(SettingsForm).GetField("OK_Button", Private).GetValue(settings)).PerformClick();
                }
                BriveZo.Dashboard.Properties.Settings.Default.Reload();
                Assert.Equal(saved + 2, BriveZo.Dashboard.Properties.Settings.Default.DayInterval);
            }
            finally
            {
                BriveZo.Dashboard.Properties.Settings.Default.DayInterval = saved;
                BriveZo.Dashboard.Properties.Settings.Default.Save();
            }
        }

        [Fact]
        public void ColourSettingsResetPutsTheDefaultsBack()
        {
            using (var colours = new ColorSettingsForm(Color.Red, Color.Blue, Color.Red, Color.Green, Color.Red, Color.Yellow, Color.Red, Color.White))
            {
                colours.Show();
                ((Button)typeof(ColorSettingsForm).GetField("resetButton", Private).GetValue(colours)).PerformClick();

                Assert.Equal(new[] { Color.Blue, Color.White, Color.Green, Color.Yellow },
                    new[] { colours.GetTopColor(), colours.GetMiddleColor(), colours.GetBottomColor(), colours.GetBottomRightColor() });
            }
        }

        private static MainForm NewMainForm(Profile profile)
        {
            var form = new MainForm();
            form.Logger = new BriveZo.Core.Win.Logging.Logger();
            form.Log = log4net.LogManager.GetLogger(typeof(MainForm));
            typeof(MainForm).GetField("plugIns", Private).SetValue(form, new List<IDashBoardPlugIn>());
            form.LoadPlugIns();
            form.Model.SelectedProfile = profile;
            return form;
        }

        private static Profile NewProfile(string mount)
        {
            var server = new Server { Name = "Live", Type = ServerTypes.Icecast, Host = "127.0.0.1", Port = 18000, Mount = mount, Login = "admin", Password = "brivezo-admin", BitRate = 128 };
            var program = new MediaProgram { Name = "Channel" };
            program.Servers.Add(server);
            server.MediaProgram = program;
            var profile = new Profile { Company = "Test" };
            profile.MediaPrograms.Add(program);
            program.Profile = profile;
            return profile;
        }

        /// <summary>
        /// One active session per name given, on the server of that name (made when the profile lacks it).
        /// </summary>
        private static void Fill(MainForm form, params string[] servers)
        {
            var byName = form.Model.SelectedProfile.MediaPrograms[0].Servers.ToDictionary(s => s.Name);
            var sessions = new List<ServerSession>();
            for (int i = 0; i < servers.Length; i++)
            {
                Server server;
                if (!byName.TryGetValue(servers[i], out server))
                    byName[servers[i]] = server = new Server { Name = servers[i], MediaProgram = form.Model.SelectedProfile.MediaPrograms[0] };
                sessions.Add(new ServerSession { Server = server, IpAddressNum = 167772161 + i, Begin = DateTime.Now });
            }
            form.Model.DomainServers = byName.Values.ToList();
            form.Model.RealTimeData.ActiveSessions = sessions;
            form.Model.LoadFromRealTimeData();
        }

        private static T Rendered<T>(MainForm form, T panel) where T : BasePlugInPanel
        {
            panel.DashBoard = form;
            panel.RenderPanel();
            return panel;
        }

        private static string[] Row(ListPlugInPanel panel, int index)
        {
            return panel.List.Items[index].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
        }

        private static IList<IDashBoardPlugIn> PlugIns(MainForm form)
        {
            return (IList<IDashBoardPlugIn>)typeof(MainForm).GetField("plugIns", Private).GetValue(form);
        }

        private static void WaitUntil(Func<bool> done, int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        private void Source(string mount)
        {
            NetworkStream stream = Connect(string.Format("PUT {0} HTTP/1.1\r\nHost: 127.0.0.1\r\nAuthorization: Basic {1}\r\nContent-Type: audio/mpeg\r\n\r\n",
                mount, Convert.ToBase64String(Encoding.ASCII.GetBytes("source:brivezo-source"))));
            new Thread(() =>
            {
                var data = new byte[512];
                try
                {
                    while (!stopped)
                    {
                        stream.Write(data, 0, data.Length);
                        Thread.Sleep(20);
                    }
                }
                catch (IOException)
                {
                }
            }) { IsBackground = true }.Start();
            Thread.Sleep(1000);
        }

        private void Listen(string mount)
        {
            NetworkStream stream = Connect("GET " + mount + " HTTP/1.0\r\nHost: 127.0.0.1\r\nUser-Agent: TestPlayer/1.0\r\n\r\n");
            new Thread(() =>
            {
                var buffer = new byte[8192];
                try
                {
                    while (!stopped && stream.Read(buffer, 0, buffer.Length) > 0)
                    {
                    }
                }
                catch (IOException)
                {
                }
                catch (ObjectDisposedException)
                {
                }
            }) { IsBackground = true }.Start();
        }

        private NetworkStream Connect(string request)
        {
            var client = new TcpClient("127.0.0.1", 18000);
            connections.Add(client);
            byte[] bytes = Encoding.ASCII.GetBytes(request);
            client.GetStream().Write(bytes, 0, bytes.Length);
            return client.GetStream();
        }
    }
}
