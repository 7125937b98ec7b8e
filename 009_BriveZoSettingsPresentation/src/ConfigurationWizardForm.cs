/*
 * Runs a wizard that creates or edits the first media program of a profile and up to six server
 * slots, each slot being a fixed set of controls numbered 1 to 6. The constructor fills the time
 * zone and type lists, then loads existing servers into the slots when the profile already has
 * channels. The first details page checks the server URLs, and its commit splits each URL into
 * host, port, mount and type for the second details page. That page's commit sets which credential
 * fields apply and may jump to the completion page, and the credentials page's commit builds the
 * summary. Finish copies the controls back into the domain objects, and writes to storage only
 * when the persist flag was passed in.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BriveZo.Business.Domain;
using BriveZo.Core.Win.Logging;
using BriveZo.Resources.Properties;
using DevExpress.XtraEditors;

namespace BriveZo.Settings.Presentation
{
    public partial class ConfigurationWizardForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Backing field for PersistChanges. It decides whether Finish calls SaveOrUpdate and Flush
        /// or only changes the objects in memory.
        /// </summary>
        private bool _saveToDatabase;
        private Profile _profile;
        /// <summary>
        /// The persist argument is stored before anything else, so every later step that checks
        /// PersistChanges sees the caller's choice.
        /// </summary>
        public ConfigurationWizardForm(Profile profile, bool technicalDetailsMandatory, bool persist)
        {
            InitializeComponent();
            PersistChanges = persist;
            // Offsets run in 30-minute steps from -12:00 to +12:00, which gives 49 entries.
            // SetTimeZoneName looks up these exact texts, and SetServerConfigValue reads fixed
            // character positions from them, so any new entry must keep the "GMT ±HH:MM" shape.
            string[] serverTimeZones = new String[] 
                { 
                    "GMT -12:00","GMT -11:30","GMT -11:00","GMT -10:30","GMT -10:00","GMT -09:30","GMT -09:00","GMT -08:30","GMT -08:00","GMT -07:30","GMT -07:00","GMT -06:30","GMT -06:00","GMT -05:30","GMT -05:00","GMT -04:30","GMT -04:00","GMT -03:30","GMT -03:00","GMT -02:30","GMT -02:00","GMT -01:30","GMT -01:00","GMT -00:30",
                    "GMT +00:00","GMT +00:30","GMT +01:00","GMT +01:30","GMT +02:00","GMT +02:30","GMT +03:00","GMT +03:30","GMT +04:00","GMT +04:30","GMT +05:00","GMT +05:30","GMT +06:00","GMT +06:30","GMT +07:00","GMT +07:30","GMT +08:00","GMT +08:30","GMT +09:00","GMT +09:30","GMT +10:00","GMT +10:30","GMT +11:00","GMT +11:30","GMT +12:00"
                };
            cmbServer1TimeZone.Properties.Items.AddRange(serverTimeZones);
            cmbServer2TimeZone.Properties.Items.AddRange(serverTimeZones);
            cmbServer3TimeZone.Properties.Items.AddRange(serverTimeZones);
            cmbServer4TimeZone.Properties.Items.AddRange(serverTimeZones);
            cmbServer5TimeZone.Properties.Items.AddRange(serverTimeZones);
            cmbServer6TimeZone.Properties.Items.AddRange(serverTimeZones);
            // AddEnum fills each type combo from ServerTypes. GetServerCorrectType returns
            // positions in this list, not enum values.
            cmbServer5Type.Properties.Items.AddEnum(typeof(ServerTypes));
            cmbServer4Type.Properties.Items.AddEnum(typeof(ServerTypes));
            cmbServer3Type.Properties.Items.AddEnum(typeof(ServerTypes));
            cmbServer2Type.Properties.Items.AddEnum(typeof(ServerTypes));
            cmbServer1Type.Properties.Items.AddEnum(typeof(ServerTypes));
            cmbServer6Type.Properties.Items.AddEnum(typeof(ServerTypes));
            // Profile must be set before the editing branch below, because that branch reads
            // Profile.ChannelCount.
            Profile = profile;

            // default server timezones
            TimeSpan timezone = TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now);
            // While daylight saving time is in effect, one hour is taken off the current UTC
            // offset to get the standard offset. For example, a reading of +02:00 under DST
            // becomes +01:00 and selects "GMT +01:00".
            if (TimeZone.CurrentTimeZone.IsDaylightSavingTime(DateTime.Now))
            {
                timezone = timezone.Subtract(new TimeSpan(0,60,0));
            }
            // Every slot starts on the local zone. For existing servers, SetServerConfiguration
            // below then replaces this with the stored zone.
            SetTimeZoneName(cmbServer6TimeZone, timezone); 
            SetTimeZoneName(cmbServer5TimeZone, timezone);
            SetTimeZoneName(cmbServer4TimeZone, timezone);
            SetTimeZoneName(cmbServer3TimeZone, timezone);
            SetTimeZoneName(cmbServer2TimeZone, timezone);
            SetTimeZoneName(cmbServer1TimeZone, timezone);                

            // editing
            if (Profile.ChannelCount > 0)
            {
                // Only the first media program is edited. Slots with no matching server keep their
                // empty fields and the local default zone.
                var mediaProgram = Profile.MediaPrograms[0];
                txtProgramName.Text = mediaProgram.Name;
                SetServerConfiguration(mediaProgram, 0, txtServer1Name, txtServer1, txtServer1Login, txtServer1Pass, cmbServer1TimeZone);
                SetServerConfiguration(mediaProgram, 1, txtServer2Name, txtServer2, txtServer2Login, txtServer2Pass, cmbServer2TimeZone);
                SetServerConfiguration(mediaProgram, 2, txtServer3Name, txtServer3, txtServer3Login, txtServer3Pass, cmbServer3TimeZone);
                SetServerConfiguration(mediaProgram, 3, txtServer4Name, txtServer4, txtServer4Login, txtServer4Pass, cmbServer4TimeZone);
                SetServerConfiguration(mediaProgram, 4, txtServer5Name, txtServer5, txtServer5Login, txtServer5Pass, cmbServer5TimeZone);
                SetServerConfiguration(mediaProgram, 5, txtServer6Name, txtServer6, txtServer6Login, txtServer6Pass, cmbServer6TimeZone); 
            }
        }

        /// <summary>
        /// Read only by the Finish path, which uses it to choose between saving and changing
        /// objects in memory only.
        /// </summary>
        private bool PersistChanges
        {
            get { return _saveToDatabase; }
            set { _saveToDatabase = value; }
        }

        /// <summary>
        /// Fills one slot from Servers[i] when that index exists and otherwise leaves the slot
        /// untouched. The URL box receives FullUrlWithMount, so the first details page parses it
        /// again on commit.
        /// </summary>
        private void SetServerConfiguration(MediaProgram mediaProgram, int i, TextBox txtServerName, TextBox txtServer, TextBox txtServerLogin, TextBox txtServerPass, ComboBoxEdit cmbServerTimeZone)
        {
            if (mediaProgram.Servers.Count > i)
            {
                Server serverConfig = mediaProgram.Servers[i];
                txtServerName.Text = serverConfig.Name;
                txtServer.Text = serverConfig.FullUrlWithMount;
                txtServerLogin.Text = serverConfig.Login;
                txtServerPass.Text = serverConfig.Password;
                // Server.TimeZone holds signed minutes, so a value of -210 becomes a TimeSpan of
                // -3h30m and selects "GMT -03:30".
                TimeSpan serverTimeZone = new TimeSpan(0, serverConfig.TimeZone, 0);                    
                SetTimeZoneName(cmbServerTimeZone, serverTimeZone); 
            }
        }

        /// <summary>
        /// Selects the list entry whose text matches the offset. If no entry matches, index 0 ("GMT
        /// -12:00") is selected.
        /// </summary>
        private void SetTimeZoneName(ComboBoxEdit cmbServerTimeZone, TimeSpan timeSpan)
        {
            int currentTimeZone = 0;
            for (int k = 0; k < cmbServerTimeZone.Properties.Items.Count; k++)
            {
                // The sign comes from TotalMinutes, because Hours and Minutes are both negative
                // for a negative span. TrimStart removes their minus signs before padding. For
                // example, -330 minutes gives Hours -5 and Minutes -30, so the text built is "GMT
                // -05:30". An offset such as +05:45 builds "GMT +05:45", which is not in the list.
                string nameToSearch = string.Format(
                    "{0}{1}:{2}",
                    timeSpan.TotalMinutes >= 0 ? "GMT +" : "GMT -",
                    timeSpan.Hours.ToString().TrimStart('-').PadLeft(2, '0'),
                    timeSpan.Minutes.ToString().TrimStart('-').PadLeft(2, '0'));
                if (cmbServerTimeZone.Properties.Items[k].ToString().IndexOf(nameToSearch) > -1)
                {
                    currentTimeZone = k;
                    break;
                }
            }
            cmbServerTimeZone.SelectedIndex = currentTimeZone;
        }

        public Profile Profile
        {
            get { return _profile; }
            set { _profile = value; }
        }

        /// <summary>
        /// The program name is required. A name made only of spaces counts as empty, which keeps
        /// the wizard on the welcome page and marks the field.
        /// </summary>
        private void welcomeWizardPage1_PageValidating(object sender, DevExpress.XtraWizard.WizardPageValidatingEventArgs e)
        {
            if (string.IsNullOrEmpty(txtProgramName.Text.Trim()))
            {
                e.Valid = false;
                e.ErrorText = Strings.Text_ProgramNameIsRequired;
                errorProvider1.SetError(txtProgramName, Strings.Text_ProgramNameIsRequired);
            }
        }

        /// <summary>
        /// All six URL boxes are checked rather than stopping at the first error, so each bad field
        /// gets its own error icon. The name of slot 1 is also required, whatever its URL holds.
        /// </summary>
        private void wpTechnicalDetails1_PageValidating(object sender, DevExpress.XtraWizard.WizardPageValidatingEventArgs e)
        {
            ValidateServerConfig(txtServer1, e);
            ValidateServerConfig(txtServer2, e);
            ValidateServerConfig(txtServer3, e);
            ValidateServerConfig(txtServer4, e);
            ValidateServerConfig(txtServer5, e);
            ValidateServerConfig(txtServer6, e);

            if (string.IsNullOrEmpty(txtServer1Name.Text.Trim()))
            {
                e.Valid = false;
                errorProvider1.SetError(txtServer1Name, Strings.Text_CallLettersAreRequired);
            }

            // The summary error text is set once, after all checks, whenever any check has cleared
            // e.Valid.
            if (!e.Valid)
            {
                e.ErrorText = Strings.Text_ChannelsWithoutServersOrWithConfiguredProblemsCannotBeSaved;
            }
        }

        /// <summary>
        /// A blank URL means the slot is unused and is accepted. Any other text must be an absolute
        /// well-formed URI, which is what lets the commit step build a Uri from it.
        /// </summary>
        private void ValidateServerConfig(TextBox txtServer, DevExpress.XtraWizard.WizardPageValidatingEventArgs e)
        {
            if (string.IsNullOrEmpty(txtServer.Text.Trim()) || Uri.IsWellFormedUriString(txtServer.Text.Trim(), UriKind.Absolute))
            {
                return;
            }
            e.Valid = false;
            errorProvider1.SetError(txtServer, Strings.Text_HostNameIsInvalid);
        }

        /// <summary>
        /// Runs after the first details page validated, and fills the second details page from the
        /// parsed URLs. This step also sets the Enabled state that later validation, the credential
        /// page and CanPerformOrderTest depend on.
        /// </summary>
        private void wpTechnicalDetails1_PageCommit(object sender, EventArgs e)
        {
            AssignServerTypeAndMediaInfo(
                txtServer1, txtServer1Host, fmbPort1, txtServer1Mount, cmbServer1Type, cmbServer1TimeZone);
            AssignServerTypeAndMediaInfo(
                txtServer2, txtServer2Host, fmbPort2, txtServer2Mount, cmbServer2Type, cmbServer2TimeZone);
            AssignServerTypeAndMediaInfo(
                txtServer3, txtServer3Host, fmbPort3, txtServer3Mount, cmbServer3Type, cmbServer3TimeZone);
            AssignServerTypeAndMediaInfo(
                txtServer4, txtServer4Host, fmbPort4, txtServer4Mount, cmbServer4Type, cmbServer4TimeZone);
            AssignServerTypeAndMediaInfo(
                txtServer5, txtServer5Host, fmbPort5, txtServer5Mount, cmbServer5Type, cmbServer5TimeZone);
            AssignServerTypeAndMediaInfo(
                txtServer6, txtServer6Host, fmbPort6, txtServer6Mount, cmbServer6Type, cmbServer6TimeZone);
        }

        /// <summary>
        /// Splits one slot's URL into editable parts. This relies on the page's validation having
        /// accepted the text as an absolute URI, because the Uri constructor throws
        /// UriFormatException on relative text.
        /// </summary>
        private void AssignServerTypeAndMediaInfo(TextBox txtServer, TextBox txtServerHost, SpinEdit fmbPort, TextBox txtServerMount, ImageComboBoxEdit cmbServerType, ComboBoxEdit cmbServerTimeZone)
        {
            if (string.IsNullOrEmpty(txtServer.Text.Trim()))
            {
                // An unused slot is reset to port 80 and index 1 for both combos, then its fields
                // are disabled. Disabling comes last, because changing the type index runs the
                // SelectedIndexChanged handler, which sets the mount box's Enabled state.
                txtServerHost.Text = txtServerMount.Text = string.Empty;
                fmbPort.EditValue = 80;
                cmbServerType.SelectedIndex = cmbServerTimeZone.SelectedIndex = 1;
                txtServerHost.Enabled = fmbPort.Enabled = txtServerMount.Enabled = cmbServerType.Enabled = cmbServerTimeZone.Enabled = false;
                return;
            }
            Uri serverUri = new Uri(txtServer.Text.Trim());
            txtServerHost.Enabled = fmbPort.Enabled = cmbServerType.Enabled = cmbServerTimeZone.Enabled = true;
            txtServerHost.Text = serverUri.Host;
            // Uri.Port supplies the scheme's default port when the URL has none, for example 80
            // for http and 443 for https.
            fmbPort.EditValue = serverUri.Port;
            txtServerMount.Text = serverUri.AbsolutePath;
            cmbServerType.SelectedIndex = GetServerCorrectType(serverUri);
            // This is the same rule as the SelectedIndexChanged handlers: a ShoutCast type has no
            // mount field to edit.
            txtServerMount.Enabled = cmbServerType.SelectedItem.ToString() != ServerTypes.ShoutCast.ToString();
        }

        /// <summary>
        /// Returns an item position in the type combo chosen from the URL: http (or an empty
        /// scheme) gives 4 and https gives 3. Any other scheme gives 2 when the URL has a query
        /// string and 1 otherwise.
        /// </summary>
        private int GetServerCorrectType(Uri serverUri)
        {
            if (serverUri.Scheme == "http" || serverUri.Scheme == "")
            {
                return 4;
            }
            if (serverUri.Scheme == "https")
            {
                return 3;
            }
            if (!string.IsNullOrEmpty(serverUri.Query))
            {
                return 2;
            }
            return 1;
        }

        /// <summary>
        /// Hosts and mounts are checked only for enabled fields, so unused slots and ShoutCast
        /// mounts are skipped. Every field is checked, so all errors are shown at once.
        /// </summary>
        private void wpTechnicalDetails2_PageValidating(object sender, DevExpress.XtraWizard.WizardPageValidatingEventArgs e)
        {
            ValidateServerHost(txtServer1Host, e);
            ValidateServerHost(txtServer2Host, e);
            ValidateServerHost(txtServer3Host, e);
            ValidateServerHost(txtServer4Host, e);
            ValidateServerHost(txtServer5Host, e);
            ValidateServerHost(txtServer6Host, e);

            ValidateServerMount(txtServer1Mount, e);
            ValidateServerMount(txtServer2Mount, e);
            ValidateServerMount(txtServer3Mount, e);
            ValidateServerMount(txtServer4Mount, e);
            ValidateServerMount(txtServer5Mount, e);
            ValidateServerMount(txtServer6Mount, e);
        }

        /// <summary>
        /// Server.ValidateHostName returns error text, and an empty or null result means the host
        /// is accepted.
        /// </summary>
        private void ValidateServerHost(TextBox txtServerHost, DevExpress.XtraWizard.WizardPageValidatingEventArgs e)
        {
            if (txtServerHost.Enabled)
            {
                string error = Server.ValidateHostName(txtServerHost.Text.Trim());
                if (!string.IsNullOrEmpty(error))
                {
                    e.Valid = false;
                    errorProvider1.SetError(txtServerHost, error);
                }
            }
        }

        /// <summary>
        /// Works the same way as ValidateServerHost, using Server.ValidateMount on the trimmed
        /// mount text.
        /// </summary>
        private void ValidateServerMount(TextBox txtServerMount, DevExpress.XtraWizard.WizardPageValidatingEventArgs e)
        {
            if (txtServerMount.Enabled)
            {
                string error = Server.ValidateMount(txtServerMount.Text.Trim());
                if (!string.IsNullOrEmpty(error))
                {
                    e.Valid = false;
                    errorProvider1.SetError(txtServerMount, error);
                }
            }
        }

        /// <summary>
        /// The credentials page is filled first. If no enabled slot has a type other than Stream,
        /// the wizard moves straight to the completion page and the credentials page is skipped.
        /// </summary>
        private void wpTechnicalDetails2_PageCommit(object sender, EventArgs e)
        {
            UpdateDetailsPageForPerformingWorkingInServers();
            if (!CanPerformOrderTest())
            {
                wcSetup.SelectedPage = completionWizardPage1;
            }
        }

        /// <summary>
        /// Returns true as soon as any enabled slot has a type other than Stream. A disabled type
        /// combo marks an unused slot, because the first details page's commit disables it for
        /// blank URLs.
        /// </summary>
        private bool CanPerformOrderTest()
        {
            if (cmbServer1Type.Enabled && cmbServer1Type.SelectedItem.ToString() != ServerTypes.Stream.ToString())
            {
                return true;
            }
            if (cmbServer2Type.Enabled && cmbServer2Type.SelectedItem.ToString() != ServerTypes.Stream.ToString())
            {
                return true;
            }
            if (cmbServer3Type.Enabled && cmbServer3Type.SelectedItem.ToString() != ServerTypes.Stream.ToString())
            {
                return true;
            }
            if (cmbServer4Type.Enabled && cmbServer4Type.SelectedItem.ToString() != ServerTypes.Stream.ToString())
            {
                return true;
            }
            if (cmbServer5Type.Enabled && cmbServer5Type.SelectedItem.ToString() != ServerTypes.Stream.ToString())
            {
                return true;
            }
            if (cmbServer6Type.Enabled && cmbServer6Type.SelectedItem.ToString() != ServerTypes.Stream.ToString())
            {
                return true;
            }
            return false;
        }

        private void UpdateDetailsPageForPerformingWorkingInServers()
        {
            UpdateServerDetails(txtServer1, txtServer1UrlView, cmbServer1Type.SelectedIndex, txtServer1Login, txtServer1Pass);
            UpdateServerDetails(txtServer2, txtServer2UrlView, cmbServer2Type.SelectedIndex, txtServer2Login, txtServer2Pass);
            UpdateServerDetails(txtServer3, txtServer3UrlView, cmbServer3Type.SelectedIndex, txtServer3Login, txtServer3Pass);
            UpdateServerDetails(txtServer4, txtServer4UrlView, cmbServer4Type.SelectedIndex, txtServer4Login, txtServer4Pass);
            UpdateServerDetails(txtServer5, txtServer5UrlView, cmbServer5Type.SelectedIndex, txtServer5Login, txtServer5Pass);
            UpdateServerDetails(txtServer6, txtServer6UrlView, cmbServer6Type.SelectedIndex, txtServer6Login, txtServer6Pass);
        }

        /// <summary>
        /// Shows the slot's URL read-only on the credentials page. Login is disabled for type index
        /// 1 and password for type index 3, and an unused slot has both disabled.
        /// </summary>
        private void UpdateServerDetails(TextBox txtServer, TextBox txtServerUrlView, int serverType, TextBox txtServerLogin, TextBox txtServerPass)
        {
            if (string.IsNullOrEmpty(txtServer.Text.Trim()))
            {
                txtServerLogin.Enabled = txtServerPass.Enabled = false;
                return;
            }
            txtServerUrlView.Text = txtServer.Text;
            txtServerLogin.Enabled = serverType != 1;
            txtServerPass.Enabled = serverType != 3;
        }

        private void wpTechnicalDetails3_PageValidating(object sender, DevExpress.XtraWizard.WizardPageValidatingEventArgs e)
        {
        }

        private void wpTechnicalDetails3_PageCommit(object sender, EventArgs e)
        {
            // The summary is built when leaving the credentials page, so the completion page shows
            // the values as they are at that moment.
            CreateSummary();
        }

        private void CreateSummary()
        {
            System.Text.StringBuilder summary = new System.Text.StringBuilder();
            // The header receives the program name and the count of named slots. Each slot with a
            // non-blank name then adds one line.
            summary.AppendFormat(Strings.Text_DescriptionOfWhatWillBeCreated, txtProgramName.Text, GetNumberOfServers());
            if (!string.IsNullOrEmpty(txtServer1Name.Text.Trim()))
            {
                summary.AppendLine(GetServerInfo(txtServer1Name, txtServer1, txtServer1Host, fmbPort1, txtServer1Mount, cmbServer1Type, cmbServer1TimeZone, txtServer1Login, txtServer1Pass));
            }
            if (!string.IsNullOrEmpty(txtServer2Name.Text.Trim()))
            {
                summary.AppendLine(GetServerInfo(txtServer2Name, txtServer2, txtServer2Host, fmbPort2, txtServer2Mount, cmbServer2Type, cmbServer2TimeZone, txtServer2Login, txtServer2Pass));
            }
            if (!string.IsNullOrEmpty(txtServer3Name.Text.Trim()))
            {
                summary.AppendLine(GetServerInfo(txtServer3Name, txtServer3, txtServer3Host, fmbPort3, txtServer3Mount, cmbServer3Type, cmbServer3TimeZone, txtServer3Login, txtServer3Pass));
            }
            if (!string.IsNullOrEmpty(txtServer4Name.Text.Trim()))
            {
                summary.AppendLine(GetServerInfo(txtServer4Name, txtServer4, txtServer4Host, fmbPort4, txtServer4Mount, cmbServer4Type, cmbServer4TimeZone, txtServer4Login, txtServer4Pass));
            }
            if (!string.IsNullOrEmpty(txtServer5Name.Text.Trim()))
            {
                summary.AppendLine(GetServerInfo(txtServer5Name, txtServer5, txtServer5Host, fmbPort5, txtServer5Mount, cmbServer5Type, cmbServer5TimeZone, txtServer5Login, txtServer5Pass));
            }
            if (!string.IsNullOrEmpty(txtServer6Name.Text.Trim()))
            {
                summary.AppendLine(GetServerInfo(txtServer6Name, txtServer6, txtServer6Host, fmbPort6, txtServer6Mount, cmbServer6Type, cmbServer6TimeZone, txtServer6Login, txtServer6Pass));
            }
            meSummary.Text = summary.ToString();
        }

        /// <summary>
        /// A named slot without a URL is listed by name alone. Otherwise the line combines name,
        /// URL, type text and time zone text through the resource format string.
        /// </summary>
        private string GetServerInfo(TextBox txtServerName, TextBox txtServer, TextBox txtServerHost, SpinEdit fmbPort, TextBox txtServerMount, ImageComboBoxEdit cmbServerType, ComboBoxEdit cmbServerTimeZone, TextBox txtServerLogin, TextBox txtServerPass)
        {
            if (string.IsNullOrEmpty(txtServer.Text.Trim()))
            {
                return txtServerName.Text;
            }
            return string.Format(
                Strings.Text_DescriptionOfServerSummary,
                txtServerName.Text.Trim(), txtServer.Text.Trim(), cmbServerType.SelectedItem.ToString(), cmbServerTimeZone.SelectedItem.ToString());
        }

        /// <summary>
        /// Counts slots by non-blank name, not by URL. For example, names in slots 1 and 3 give a
        /// count of 2.
        /// </summary>
        private int GetNumberOfServers()
        {
            int serverCount = 0;
            if (!string.IsNullOrEmpty(txtServer1Name.Text.Trim()))
            {
                serverCount++;
            }
            if (!string.IsNullOrEmpty(txtServer2Name.Text.Trim()))
            {
                serverCount++;
            }
            if (!string.IsNullOrEmpty(txtServer3Name.Text.Trim()))
            {
                serverCount++;
            }
            if (!string.IsNullOrEmpty(txtServer4Name.Text.Trim()))
            {
                serverCount++;
            }
            if (!string.IsNullOrEmpty(txtServer5Name.Text.Trim()))
            {
                serverCount++;
            }
            if (!string.IsNullOrEmpty(txtServer6Name.Text.Trim()))
            {
                serverCount++;
            }
            return serverCount;
        }

        /// <summary>
        /// Puts the focus on the first input of each page as it becomes current. The completion
        /// page has no input to focus.
        /// </summary>
        private void wcSetup_SelectedPageChanged(object sender, DevExpress.XtraWizard.WizardPageChangedEventArgs e)
        {
            if (e.Page == welcomeWizardPage1)
            {
                txtProgramName.Focus();
            }
            if (e.Page == wpTechnicalDetails1)
            {
                txtServer1Name.Focus();
            }
            if (e.Page == wpTechnicalDetails2)
            {
                txtServer1Host.Focus();
            }
            if (e.Page == wpTechnicalDetails3)
            {
                txtServer1UrlView.Focus();
            }
              
        }

        /// <summary>
        /// Reuses the profile's first media program when one exists. Otherwise it creates one,
        /// links it to the profile and adds it to Profile.MediaPrograms.
        /// </summary>
        private void wcSetup_FinishClick(object sender, CancelEventArgs e)
        {
            MediaProgram mediaProgram = null;
            if (Profile.ChannelCount > 0)
            {
                mediaProgram = Profile.MediaPrograms[0];
            }
            else
            {
                mediaProgram = new MediaProgram();
                mediaProgram.Name = txtProgramName.Text;
                mediaProgram.Profile = Profile;
                Profile.MediaPrograms.Add(mediaProgram);
            }

            mediaProgram.Name = txtProgramName.Text;
            // When persisting, the program is saved before any server is written and Flush runs
            // only after all six slots are done.
            if (PersistChanges)
            {
                MediaProgram.SaveOrUpdate(mediaProgram);
            }

            SetServerConfigValue(mediaProgram, 0, txtServer1Name, txtServer1Host, fmbPort1, txtServer1Mount, cmbServer1Type, cmbServer1TimeZone, txtServer1Login, txtServer1Pass);
             SetServerConfigValue(mediaProgram, 1, txtServer2Name, txtServer2Host, fmbPort2, txtServer2Mount, cmbServer2Type, cmbServer2TimeZone, txtServer2Login, txtServer2Pass);
             SetServerConfigValue(mediaProgram, 2, txtServer3Name, txtServer3Host, fmbPort3, txtServer3Mount, cmbServer3Type, cmbServer3TimeZone, txtServer3Login, txtServer3Pass);
             SetServerConfigValue(mediaProgram, 3, txtServer4Name, txtServer4Host, fmbPort4, txtServer4Mount, cmbServer4Type, cmbServer4TimeZone, txtServer4Login, txtServer4Pass);
             SetServerConfigValue(mediaProgram, 4, txtServer5Name, txtServer5Host, fmbPort5, txtServer5Mount, cmbServer5Type, cmbServer5TimeZone, txtServer5Login, txtServer5Pass);
             SetServerConfigValue(mediaProgram, 5, txtServer6Name, txtServer6Host, fmbPort6, txtServer6Mount, cmbServer6Type, cmbServer6TimeZone, txtServer6Login, txtServer6Pass);
            if (PersistChanges)
            {
                MediaProgram.Flush();
            }
        }

        /// <summary>
        /// Writes one slot into Servers[i] when that index exists and appends a new Server
        /// otherwise. Slots with an empty name are skipped, while a name made of spaces still
        /// counts because this check does not trim.
        /// </summary>
        private void SetServerConfigValue(MediaProgram mediaProgram, int i, TextBox txtServerName, TextBox txtServerHost, SpinEdit fmbPort, TextBox txtServerMount, ImageComboBoxEdit cmbServerType, ComboBoxEdit cmbServerTimeZone, TextBox txtServerLogin, TextBox txtServerPass)
        {
            if (!string.IsNullOrEmpty(txtServerName.Text))
            {
                Server serverConfig = null;
                if (mediaProgram.Servers.Count > i)
                {
                    serverConfig = mediaProgram.Servers[i];
                }
                else
                {
                    serverConfig = new Server();
                    mediaProgram.Servers.Add(serverConfig);
                }
                serverConfig.MediaProgram = mediaProgram;
                serverConfig.Name = txtServerName.Text;
                serverConfig.Host = txtServerHost.Text;
                serverConfig.Port = Convert.ToInt32(fmbPort.EditValue);
                serverConfig.Mount = txtServerMount.Text;
                // The type is parsed from the selected item's text without regard to case. The
                // enum default is used when nothing is selected.
                serverConfig.Type = cmbServerType.SelectedItem != null ? (ServerTypes)Enum.Parse(typeof(ServerTypes), cmbServerType.SelectedItem.ToString(), true) : default(ServerTypes);
                serverConfig.Login = txtServerLogin.Text;
                serverConfig.Password = txtServerPass.Text;
                // The first 10 characters hold the "GMT ±HH:MM" part. Position 4 is the sign, 5–6
                // the hours and 8–9 the minutes, so "GMT -03:30" gives 3*60+30 = 210, then -210
                // minutes. This is the same minute count SetServerConfiguration reads back.
                var serverTimeZoneName = cmbServerTimeZone.SelectedItem.ToString().Substring(0, 10);
                int serverTimeZone = Convert.ToInt32(serverTimeZoneName.Substring(5, 2)) * 60 + Convert.ToInt32(serverTimeZoneName.Substring(8, 2));
                if (serverTimeZoneName.Substring(4, 1) == "-")
                {
                    serverTimeZone = -serverTimeZone;
                }
                serverConfig.TimeZone = serverTimeZone;
                if (PersistChanges)
                {
                    Server.SaveOrUpdate(serverConfig);
                }
            }
        }

        /// <summary>
        /// Keeps the mount box in step with the chosen type: it is disabled for ShoutCast and
        /// enabled for any other type. The other five handlers apply this rule to their own slot.
        /// </summary>
        private void cmbServer6Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtServer6Mount.Enabled = cmbServer6Type.SelectedItem.ToString() != ServerTypes.ShoutCast.ToString();
        }

        private void cmbServer4Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtServer4Mount.Enabled = cmbServer4Type.SelectedItem.ToString() != ServerTypes.ShoutCast.ToString();
        }

        private void cmbServer3Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtServer3Mount.Enabled = cmbServer3Type.SelectedItem.ToString() != ServerTypes.ShoutCast.ToString();
        }

        private void cmbServer2Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtServer2Mount.Enabled = cmbServer2Type.SelectedItem.ToString() != ServerTypes.ShoutCast.ToString();
        }

        private void cmbServer1Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtServer1Mount.Enabled = cmbServer1Type.SelectedItem.ToString() != ServerTypes.ShoutCast.ToString();
        }

        private void cmbServer5Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtServer5Mount.Enabled = cmbServer5Type.SelectedItem.ToString() != ServerTypes.ShoutCast.ToString();
        }

        /// <summary>
        /// Passes a fixed label and the form's runtime type name to LogUsageAsync when the form is
        /// first shown.
        /// </summary>
        private void ConfigurationWizardForm_Shown(object sender, EventArgs e)
        {
            NorlaTiaHelper.LogUsageAsync("Configuração - chromecast", GetType().ToString());
        }

        /// <summary>
        /// Logs with a separate label when the form closes, so each session logs both an open and a
        /// close.
        /// </summary>
        private void ConfigurationWizardForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            NorlaTiaHelper.LogUsageAsync("Configuração - chromecast - fechar", GetType().ToString());
        }
        
    }
}
