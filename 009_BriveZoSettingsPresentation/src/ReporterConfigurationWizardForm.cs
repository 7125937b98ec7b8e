/*
 * Runs a four-page wizard dialog that edits the first media program of a Profile and up to six
 * server rows, then saves them. The constructor fills the time-zone and server-type lists and
 * loads any existing program and servers into the rows. Leaving the URL page validates it and
 * copies each row's name, path and detected type onto the mount page. Leaving the mount page
 * builds a text summary, and Finish writes every named row back to the program's servers before
 * flushing. Controls ending in 1 to 6 form parallel rows, and row n always pairs with
 * media.Servers[n - 1].
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraWizard;
using BriveZo.Business.Domain;
using BriveZo.Core.Win.Logging;

namespace BriveZo.Settings.Presentation
{
    /// <summary>
    /// Every per-server control comes in a set of six, matched by suffix: txtbServerN, txtbUrlN,
    /// txtbMountN, cbbServerTypeN, cbbServerTimeZoneN, plus labelControl21 down to labelControl16
    /// for rows 1 to 6.
    /// </summary>
    public class ReporterConfigurationWizardForm : DevExpress.XtraEditors.XtraForm
    {
        #region Construction and Finalization

        /// <summary>
        /// Order matters here: the lists must be filled before any selection is made, and the
        /// local-offset default is applied before SelectSource, so stored server time zones
        /// override it.
        /// </summary>
        public ReporterConfigurationWizardForm(Profile profile)
        {
            InitializeComponent();

            // Every entry starts with "(UTC-hh:mm) " or "(UTC) ". SelectItemFromTimeSpan searches
            // for that prefix and AssociateSource cuts the offset back out of it, so new entries
            // must keep the same shape.
            String[] citiesArray = { "(UTC-12:00) International Date Line West",
                                     "(UTC-11:00) Coordinated Universal Time-11",
                                     "(UTC-10:00) Hawaii",
                                     "(UTC-09:00) Alaska",
                                     "(UTC-08:00) Pacific Time (US & Canada)",
                                     "(UTC-08:00) Baja California",
                                     "(UTC-07:00) Arizona",
                                     "(UTC-07:00) Chihuahua, La Paz, Mazatlan",
                                     "(UTC-07:00) Mountain Time (US & Canada)",
                                     "(UTC-06:00) Central America",
                                     "(UTC-06:00) Central Time (US & Canada)",
                                     "(UTC-06:00) Guadalajara, Mexico City, Monterrey",
                                     "(UTC-06:00) Saskatchewan",
                                     "(UTC-05:00) Bogota, Lima, Quito",
                                     "(UTC-05:00) Eastern Time (US & Canada)",
                                     "(UTC-05:00) Indiana (East)",
                                     "(UTC-04:30) Caracas",
                                     "(UTC-04:00) Atlantic Time (Canada)",
                                     "(UTC-04:00) Cuiba",
                                     "(UTC-04:00) Georgetown, La Paz, Manaus, San Juan",
                                     "(UTC-03:30) Newfoundland",
                                     "(UTC-03:00) Brasilia",
                                     "(UTC-03:00) Buenos Aires",
                                     "(UTC-03:00) Cayenne, Fortaleza",
                                     "(UTC-03:00) Greenland",
                                     "(UTC-02:00) Mid-Atlantic",
                                     "(UTC-01:00) Azores",
                                     "(UTC-01:00) Cape Verde Is.",
                                     "(UTC) Casablanca",
                                     "(UTC) Coordinated Universal Time",
                                     "(UTC) Dublin, Edinburgh, Lisbon, London",
                                     "(UTC) Monrovia, Reykjavik" };
            // All six time-zone combos get the same strings, so a given offset lands on the same
            // index in each one.
            cbbServerTimeZone1.Properties.Items.AddRange(citiesArray);
            cbbServerTimeZone2.Properties.Items.AddRange(citiesArray);
            cbbServerTimeZone3.Properties.Items.AddRange(citiesArray);
            cbbServerTimeZone4.Properties.Items.AddRange(citiesArray);
            cbbServerTimeZone5.Properties.Items.AddRange(citiesArray);
            cbbServerTimeZone6.Properties.Items.AddRange(citiesArray);

            // Items appear in the order AddEnum produces from ServerTypes. GetServerType and
            // AssociateControls pick server types by position in this list, so the integer indexes
            // depend on that order.
            cbbServerType1.Properties.Items.AddEnum(typeof(ServerTypes));
            cbbServerType2.Properties.Items.AddEnum(typeof(ServerTypes));
            cbbServerType3.Properties.Items.AddEnum(typeof(ServerTypes));
            cbbServerType4.Properties.Items.AddEnum(typeof(ServerTypes));
            cbbServerType5.Properties.Items.AddEnum(typeof(ServerTypes));
            cbbServerType6.Properties.Items.AddEnum(typeof(ServerTypes));

            // The property must be set before the media section below, which reads
            // Profile.ChannelCount and MediaPrograms.
            Profile = profile;

            // When daylight saving is in effect, one hour is taken off so that the standard offset
            // is looked up. For example, a reported -05:00 in summer becomes -06:00, which matches
            // the first "(UTC-06:00)" entry.
            TimeSpan utcOffset = TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now);
            if (TimeZone.CurrentTimeZone.IsDaylightSavingTime(DateTime.Now))
                utcOffset = utcOffset.Subtract(new TimeSpan(0, 60, 0));  // One hour

            // This preselects the local standard offset in every row. Rows that have a stored
            // server are re-selected afterwards by SelectSource.
            SelectItemFromTimeSpan(cbbServerTimeZone1, utcOffset);
            SelectItemFromTimeSpan(cbbServerTimeZone2, utcOffset);
            SelectItemFromTimeSpan(cbbServerTimeZone3, utcOffset);
            SelectItemFromTimeSpan(cbbServerTimeZone4, utcOffset);
            SelectItemFromTimeSpan(cbbServerTimeZone5, utcOffset);
            SelectItemFromTimeSpan(cbbServerTimeZone6, utcOffset);

            /*
             * Media
             */
            if (Profile.ChannelCount > 0)
            {
                // Only the first media program of the profile is loaded, and OnFinishClick writes
                // back to that same entry.
                MediaProgram media = Profile.MediaPrograms[0];

                txtbProgramName.Text = media.Name;
                int count = media.Servers.Count;

                // Row n shows Servers[n - 1] if the program has that many servers. Rows beyond the
                // count keep their blank text and the local time-zone default.
                SelectSource(media, 0, txtbServer1, txtbUrl1, cbbServerTimeZone1);
                SelectSource(media, 1, txtbServer2, txtbUrl2, cbbServerTimeZone2);
                SelectSource(media, 2, txtbServer3, txtbUrl3, cbbServerTimeZone3);
                SelectSource(media, 3, txtbServer4, txtbUrl4, cbbServerTimeZone4);
                SelectSource(media, 4, txtbServer5, txtbUrl5, cbbServerTimeZone5);
                SelectSource(media, 5, txtbServer6, txtbUrl6, cbbServerTimeZone6);
            }
        }

        /// <summary>
        /// Disposes the designer container, which holds errorProvider and imageList, before the
        /// base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Convenience

        /// <summary>
        /// Copies one stored server into a row. When index &gt;= media.Servers.Count the row is
        /// left unchanged. The stored TimeZone is treated as minutes from UTC. For example, -300
        /// becomes a -5h span and selects the first "(UTC-05:00)" entry.
        /// </summary>
        private void SelectSource(MediaProgram media, int index, TextBox name, TextBox url, ComboBoxEdit timeZone)
        {
            if (media.Servers.Count > index)
            {
                Server source = media.Servers[index];

                name.Text = source.Name;
                url.Text = source.FullUrlWithMount;
                TimeSpan timeSpan = new TimeSpan(0, source.TimeZone, 0);

                SelectItemFromTimeSpan(timeZone, timeSpan);
            }
        }

        /// <summary>
        /// Builds the "(UTC-hh:mm) " prefix for the span and selects the first item that contains
        /// it. An offset of zero uses the placeholder-free "(UTC) " and so matches "(UTC)
        /// Casablanca". Example: -04:30 gives Hours -4 → "04" and Minutes -30 → "30", so
        /// "(UTC-04:30) " selects Caracas. Any offset with no matching entry, including every
        /// positive offset since the list holds none, leaves index 0.
        /// </summary>
        private void SelectItemFromTimeSpan(ComboBoxEdit timeZone, TimeSpan timeSpan)
        {
            // The first item whose text contains the formatted UTC offset is selected,
            // otherwise the first item of the list.
            int index = 0;
            for (int i = 0; i < timeZone.Properties.Items.Count; i++)
            {
                // The format string tells us how to display the UTC time in a 00:00 format
                String formatString = timeSpan == TimeSpan.Zero ? "(UTC) " : "(UTC{0}{1}:{2}) ";

                // Is this a positive offset?
                String plusMinusSign = timeSpan.TotalMinutes > 0.0 ? "+" : "-";

                // Find the UTC hours value without its sign.
                String convertString = timeSpan.Hours.ToString();
                // The span's Hours and Minutes components carry the sign, so the minus is stripped
                // here. The sign comes only from plusMinusSign.
                String hour = convertString.TrimStart('-').PadLeft(2, '0');

                // Find the UTC minutes value without its sign.
                convertString = timeSpan.Minutes.ToString();
                String minute = convertString.TrimStart('-').PadLeft(2, '0');

                // Search for the time zone with the appropriate date and hour
                String helper = String.Format(formatString, plusMinusSign, hour, minute);
                if (timeZone.Properties.Items[i].ToString().IndexOf(helper) > -1)
                {
                    index = i;
                    break;
                }
            }

            // Select the current time zone
            timeZone.SelectedIndex = index;
        }

        /// <summary>
        /// Holds the profile whose first media program the wizard reads and writes. Both the
        /// constructor and OnFinishClick dereference it, so it must not be null.
        /// </summary>
        public Profile Profile
        {
            get { return profile; }
            set
            {
                profile = value;
            }
        }

        #endregion

        #region Controls

        #region Event Handlers

        #region Complete Page

        /// <summary>
        /// The welcome page cannot be left until the program name has some non-whitespace text.
        /// Otherwise the page is marked invalid and the name box gets an error icon.
        /// </summary>
        private void OnStationInformationPageValidating(object sender, WizardPageValidatingEventArgs e)
        {
            if (string.IsNullOrEmpty(txtbProgramName.Text.Trim()))
            {
                e.Valid = false;
                e.ErrorText = "Please enter the program name";
                errorProvider.SetError(txtbProgramName, e.ErrorText);
            }
        }

        #endregion

        #region Media Sources Page

        /// <summary>
        /// Runs every check before reporting, so all bad URLs are flagged at once. Each check only
        /// ever sets e.Valid to false, so one failure is enough to block the page. Row 1 must have
        /// a server name, while the other rows are optional.
        /// </summary>
        private void OnMediaSourcesPageValidating(object sender, WizardPageValidatingEventArgs e)
        {
            ValidateSource(txtbUrl1, e);
            ValidateSource(txtbUrl2, e);
            ValidateSource(txtbUrl3, e);
            ValidateSource(txtbUrl4, e);
            ValidateSource(txtbUrl5, e);
            ValidateSource(txtbUrl6, e);
            
            if (string.IsNullOrEmpty(txtbServer1.Text.Trim()))
            {
                e.Valid = false;
                errorProvider.SetError(txtbServer1, "Please enter a valid ReporterCasters server name.");
            }

            // The page-level message is set once, after all checks, so it covers any failure
            // above.
            if (!e.Valid)
                e.ErrorText = "Form contains erroneous data";
        }

        /// <summary>
        /// A blank URL passes, because a row may rely on its server name alone. Any other text must
        /// parse as an absolute URI. Blocking malformed text here keeps the Uri constructors in
        /// AssociateControls and AssociateSource from receiving it.
        /// </summary>
        private void ValidateSource(TextBox url, WizardPageValidatingEventArgs e)
        {
            if (string.IsNullOrEmpty(url.Text.Trim()) || Uri.IsWellFormedUriString(url.Text.Trim(), UriKind.Absolute))
                return;

            e.Valid = false;
            errorProvider.SetError(url, "Please enter a valid url.");
        }

        /// <summary>
        /// Runs when the URL page is committed. It prepares each of the six mount-page rows from
        /// what was just entered.
        /// </summary>
        private void OnMediaSourcesPageCommit(object sender, EventArgs e)
        {
            AssociateControls(txtbServer1, txtbUrl1, labelControl21, txtbMount1, cbbServerType1, cbbServerTimeZone1);
            AssociateControls(txtbServer2, txtbUrl2, labelControl20, txtbMount2, cbbServerType2, cbbServerTimeZone2);
            AssociateControls(txtbServer3, txtbUrl3, labelControl19, txtbMount3, cbbServerType3, cbbServerTimeZone3);
            AssociateControls(txtbServer4, txtbUrl4, labelControl18, txtbMount4, cbbServerType4, cbbServerTimeZone4);
            AssociateControls(txtbServer5, txtbUrl5, labelControl17, txtbMount5, cbbServerType5, cbbServerTimeZone5);
            AssociateControls(txtbServer6, txtbUrl6, labelControl16, txtbMount6, cbbServerType6, cbbServerTimeZone6);
        }

        private void AssociateControls(TextBox server, TextBox url, LabelControl serverName, TextBox serverMount, ImageComboBoxEdit serverType, ComboBoxEdit timeZone)
        {
            if (!string.IsNullOrEmpty(url.Text.Trim()))
            {
                // Safe to construct only because OnMediaSourcesPageValidating has already required
                // a well-formed absolute URI for non-blank text.
                Uri connectionString = new Uri(url.Text.Trim());
                serverName.Text = server.Text;
                serverMount.Text = connectionString.AbsolutePath;
                // Select the connection type of this server connection string
                serverType.SelectedIndex = GetServerType(connectionString);

                // Only enable mounts for URL's that use the http, wmsr, and pnms prefixes
                serverMount.Enabled = serverType.SelectedItem.ToString() != ServerTypes.Local.ToString();

                // Turn on the form elements for this server entry
                serverName.Visible = serverMount.Visible = serverType.Visible = serverMount.Visible = timeZone.Visible = true;
            }
            else
                if (!string.IsNullOrEmpty(server.Text.Trim()))
            {
                    // The Local URL
                    serverName.Text = server.Text;
                    // A row without a URL has no path to offer, so the mount starts empty.
                    serverMount.Text = string.Empty;
                    // Position 1 is the same fallback GetServerType returns for a URI with no
                    // recognised scheme and no query.
                    serverType.SelectedIndex = 1;

                    serverType.Enabled = timeZone.Enabled = true;

                    // Only enable mounts for URL's that use the http, wmsr, and pnms prefixes
                    serverMount.Enabled = serverType.SelectedItem.ToString() != ServerTypes.Local.ToString();

                    // Turn on the form elements for this server entry
                    serverName.Visible = serverMount.Visible = serverType.Visible = serverMount.Visible = timeZone.Visible =  true;
                }
                else
                {
                    // Turn off the form elements for this server entry
                    serverName.Visible = serverMount.Visible = serverType.Visible = serverMount.Visible = timeZone.Visible = false;
                }
        }

        private int GetServerType(Uri connectionString)
        {
            if (connectionString.Scheme == "http" || connectionString.Scheme == "https")
                return 4;
            else
                if (connectionString.Scheme == "wmsr")
                    return 3;
                else
                    if (!string.IsNullOrEmpty(connectionString.Query))
                        return 2;
                    else
                        return 1;
        }

        #endregion

        #region Sources Page

        private void OnSourcesPageValidating(object sender, WizardPageValidatingEventArgs e)
        {
        }

        /// <summary>
        /// Checks a host name only while the box is enabled. Server.ValidateHostName returns a
        /// non-empty message on failure, and that message both invalidates the page and is shown
        /// beside the box.
        /// </summary>
        private void ValidateServerHostName(TextBox txtbSource, WizardPageValidatingEventArgs e)
        {
            // Only validate streams if we're using them
            if (txtbSource.Enabled)
            {
                String errorMessage = Server.ValidateHostName(txtbSource.Text.Trim());
                if (!string.IsNullOrEmpty(errorMessage))
                {
                    e.Valid = false;
                    errorProvider.SetError(txtbSource, errorMessage);
                }
            }
        }

        /// <summary>
        /// Works like ValidateServerHostName, but runs the text through Server.ValidateMount
        /// instead.
        /// </summary>
        private void ValidateSourceName(TextBox txtbSource, WizardPageValidatingEventArgs e)
        {
            // Only validate streams if we're using them
            if (txtbSource.Enabled)
            {
                String errorMessage = Server.ValidateMount(txtbSource.Text.Trim());
                if (!string.IsNullOrEmpty(errorMessage))
                {
                    e.Valid = false;
                    errorProvider.SetError(txtbSource, errorMessage);
                }
            }
        }
     
        /// <summary>
        /// Committing the mount page fills the summary before the completion page is shown.
        /// </summary>
        private void OnSourcesPageCommit(object sender, EventArgs e)
        {
            OnCompletePageInitialize();
        }

        /// <summary>
        /// Returns true as soon as any enabled type combo, checked from row 1 to row 6, holds a
        /// selection whose text differs from ServerTypes.WindowsMedia. It returns false when none
        /// does.
        /// </summary>
        private bool HasWarehouseStreaming()
        {
            if (cbbServerType1.Enabled && cbbServerType1.SelectedItem.ToString() != ServerTypes.WindowsMedia.ToString())
                return true;
            if (cbbServerType2.Enabled && cbbServerType2.SelectedItem.ToString() != ServerTypes.WindowsMedia.ToString())
                return true;
            if (cbbServerType3.Enabled && cbbServerType3.SelectedItem.ToString() != ServerTypes.WindowsMedia.ToString())
                return true;
            if (cbbServerType4.Enabled && cbbServerType4.SelectedItem.ToString() != ServerTypes.WindowsMedia.ToString())
                return true;
            if (cbbServerType5.Enabled && cbbServerType5.SelectedItem.ToString() != ServerTypes.WindowsMedia.ToString())
                return true;
            if (cbbServerType6.Enabled && cbbServerType6.SelectedItem.ToString() != ServerTypes.WindowsMedia.ToString())
                return true;

            return false;
        }

        /// <summary>
        /// Given a non-blank server name, copies it into the URL box. It then enables the mount box
        /// unless serverType is 1 and the parameters box unless serverType is 3. A blank name
        /// disables both boxes.
        /// </summary>
        private void SelectServerFromData(TextBox server, TextBox url, int serverType, TextBox serverMount, TextBox serverParameters)
        {
            if (!string.IsNullOrEmpty(server.Text.Trim()))
            {
                // Copy the server name to the new URL
                url.Text = server.Text;

                // Only enable mounts for URL's that use the http, wmsr, and pnms prefixes
                serverMount.Enabled = serverType != 1;

                // Only enable mounts for URL's that use the http and rtsp prefixes
                serverParameters.Enabled = serverType != 3;
            }
            else
                // Turn off the form elements for this server entry
                serverMount.Enabled = serverParameters.Enabled = false;
        }

        /// <summary>
        /// An enabled box left blank, or holding only whitespace, invalidates the page with a mount
        /// error. Disabled boxes are skipped.
        /// </summary>
        private void ValidateStreamName(TextBox txtbSource, WizardPageValidatingEventArgs e)
        {
            if (txtbSource.Enabled && string.IsNullOrEmpty(txtbSource.Text.Trim()))
            {
                e.Valid = false;
                errorProvider.SetError(txtbSource, "Please enter a mount.");
            }
        }

        #endregion

        #region Confirm Page

        /// <summary>
        /// The header reports the program name and Count(). A block from BuildSourceString follows
        /// for each row, in order, whose server name is not blank. The result goes into the
        /// read-only memo on the completion page.
        /// </summary>
        private void OnCompletePageInitialize()
        {
            StringBuilder eden = new StringBuilder();

            eden.AppendFormat("You have submitted the following details:\n\nStationName: {0}\nNumber of Sources: {1:d}\n\n", txtbProgramName.Text, Count());
            
            if (!string.IsNullOrEmpty(txtbServer1.Text.Trim()))
                eden.AppendLine(BuildSourceString(txtbServer1, txtbUrl1, txtbMount1, cbbServerType1, cbbServerTimeZone1));
            
            if (!string.IsNullOrEmpty(txtbServer2.Text.Trim()))
                eden.AppendLine(BuildSourceString(txtbServer2, txtbUrl2, txtbMount2, cbbServerType2, cbbServerTimeZone2));
            
            if (!string.IsNullOrEmpty(txtbServer3.Text.Trim()))
                eden.AppendLine(BuildSourceString(txtbServer3, txtbUrl3, txtbMount3, cbbServerType3, cbbServerTimeZone3));
            
            if (!string.IsNullOrEmpty(txtbServer4.Text.Trim()))
                eden.AppendLine(BuildSourceString(txtbServer4, txtbUrl4, txtbMount4, cbbServerType4, cbbServerTimeZone4));
            
            if (!string.IsNullOrEmpty(txtbServer5.Text.Trim()))
                eden.AppendLine(BuildSourceString(txtbServer5, txtbUrl5, txtbMount5, cbbServerType5, cbbServerTimeZone5));
            
            if (!string.IsNullOrEmpty(txtbServer6.Text.Trim()))
                eden.AppendLine(BuildSourceString(txtbServer6, txtbUrl6, txtbMount6, cbbServerType6, cbbServerTimeZone6));
            
            memoSummary.Text = eden.ToString();
        }

        /// <summary>
        /// Formats one row as a four-line block from the name, URL, type and time-zone controls. A
        /// blank URL leaves its slot empty. SelectedItem must be non-null on both combos, which the
        /// constructor's selections arrange.
        /// </summary>
        private string BuildSourceString(TextBox server, TextBox url, TextBox serverMount, ImageComboBoxEdit serverType, ComboBoxEdit timeZone)
        {
            string helper = "{0}\nUrl: {1}\nType: {2}\nMount: {3}\n";
            return String.Format(helper, server.Text.Trim(), 
                                 string.IsNullOrEmpty(url.Text.Trim()) ? string.Empty : "  Url: " + url.Text.Trim() + "\n", 
                                 serverType.SelectedItem.ToString(), 
                                 timeZone.SelectedItem.ToString()); 
        }

        #endregion

        #region Wizard

        /// <summary>
        /// Counts the rows whose server name is not blank. It uses the same test as the summary and
        /// as the first check in AssociateControls.
        /// </summary>
        private int Count()
        {
            int count = 0;

            if (!string.IsNullOrEmpty(txtbServer1.Text.Trim()))
                count++;
            if (!string.IsNullOrEmpty(txtbServer2.Text.Trim()))
                count++;
            if (!string.IsNullOrEmpty(txtbServer3.Text.Trim()))
                count++;
            if (!string.IsNullOrEmpty(txtbServer4.Text.Trim()))
                count++;
            if (!string.IsNullOrEmpty(txtbServer5.Text.Trim()))
                count++;
            if (!string.IsNullOrEmpty(txtbServer6.Text.Trim()))
                count++;
            return count;
        }

        private void OnSelectedPageChanging(object sender, WizardPageChangingEventArgs e)
        {
        }

        /// <summary>
        /// Moves focus to the first input of the page just shown. The completion page has no match
        /// here and is left alone.
        /// </summary>
        private void OnSelectedPageChanged(object sender, WizardPageChangedEventArgs e)
        {
            // Set focus on the first field of the page
            if (e.Page == welcomeWizardPage1)
                txtbProgramName.Focus();

            if (e.Page == wizardPage2)
                txtbServer1.Focus();

            if (e.Page == wizardPage3)
                txtbMount1.Focus();
        }

        /// <summary>
        /// Saves the program first, so it exists before servers are attached to it, and flushes
        /// only after all six rows are processed. If the profile has no channels, a new program is
        /// created, linked both ways to the profile and added to it.
        /// </summary>
        private void OnFinishClick(object sender, CancelEventArgs e)
        {
            MediaProgram media = null;

            // Associate new source to the media source
            if (Profile.ChannelCount > 0)
                media = Profile.MediaPrograms[0];
            else
            {
                media = new MediaProgram();
                media.Name = txtbProgramName.Text;
                media.Profile = Profile;
                Profile.MediaPrograms.Add(media);
            }

            // Set again so an existing program also takes the edited name.
            media.Name = txtbProgramName.Text;
            MediaProgram.SaveOrUpdate(media);

            /*
             * Associate source to the media program
             */
            AssociateSource(media, 0, txtbServer1, txtbUrl1, txtbMount1, cbbServerType1, cbbServerTimeZone1);
            // Rows whose server name is empty are skipped, so servers already stored at those
            // indices stay as they are.
            AssociateSource(media, 1, txtbServer2, txtbUrl2, txtbMount2, cbbServerType2, cbbServerTimeZone2);
            AssociateSource(media, 2, txtbServer3, txtbUrl3, txtbMount3, cbbServerType3, cbbServerTimeZone3);
            AssociateSource(media, 3, txtbServer4, txtbUrl4, txtbMount4, cbbServerType4, cbbServerTimeZone4);
            AssociateSource(media, 4, txtbServer5, txtbUrl5, txtbMount5, cbbServerType5, cbbServerTimeZone5);
            AssociateSource(media, 5, txtbServer6, txtbUrl6, txtbMount6, cbbServerType6, cbbServerTimeZone6);

            // Push any dirty objects to the database
            MediaProgram.Flush();
        }

        /// <summary>
        /// Updates Servers[index], or appends a new server when the list is shorter. The URL
        /// supplies only Host and Port, and a blank URL leaves the server's existing values. The
        /// type text is parsed back to ServerTypes, ignoring case, and a missing selection gives
        /// the enum default. The time zone is stored as signed minutes.
        /// </summary>
        private void AssociateSource(MediaProgram media, int index, TextBox txtbSource, TextBox txtbUrl, TextBox txtbMount, ImageComboBoxEdit cbbServerType, ComboBoxEdit cbbTimeZone)
        {
            if (!string.IsNullOrEmpty(txtbSource.Text))
            {
                Server source = null;
                if (media.Servers.Count > index)
                    source = media.Servers[index];
                else
                {
                    source = new Server();
                    media.Servers.Add(source);
                }

                source.MediaProgram = media;
                source.Name = txtbSource.Text;
                source.Mount = txtbMount.Text;
                if (!string.IsNullOrEmpty(txtbUrl.Text.Trim()))
                {
                    Uri url = new Uri(txtbUrl.Text.Trim());
                    source.Host = url.Host;
                    source.Port = url.Port;
                }
                source.Type = cbbServerType.SelectedItem != null
                                  ? (ServerTypes)Enum.Parse(typeof(ServerTypes), cbbServerType.SelectedItem.ToString(), true)
                                  : default(ServerTypes);

                // Calculate the discovery time-zone
                
                // The format of the selected string is (UTC+01:00) 
                string timeString = cbbTimeZone.SelectedItem.ToString().Replace("(UTC)", "(UTC+00:00)").Substring(0, 10);
                
                // Calculate the minutes
                Int32 hours = Convert.ToInt32(timeString.Substring(5,2)) * 60;
                Int32 minutes = Convert.ToInt32(timeString.Substring(8, 2));
                Int32 timeZone = hours + minutes;

                // Check if we're plus or minus from UTC
                if (timeString.Substring(4, 1) == "-")
                    timeZone = -timeZone;

                // Assign the value to the object
                source.TimeZone = timeZone;

                Server.SaveOrUpdate(source);
            }
        }

        #endregion

        #region MediaSources Source Types SelectedIndexChanged

        /// <summary>
        /// A type change on the mount page re-applies the rule from AssociateControls: the mount
        /// box is disabled only when the selection reads as ServerTypes.Local. The same rule holds
        /// for each of the six rows below.
        /// </summary>
        private void OnServerType1SelectedIndexChanged(object sender, EventArgs e)
        {
            txtbMount1.Enabled = cbbServerType1.SelectedItem.ToString() != ServerTypes.Local.ToString();
        }

        private void OnServerType2SelectedIndexChanged(object sender, EventArgs e)
        {
            txtbMount2.Enabled = cbbServerType2.SelectedItem.ToString() != ServerTypes.Local.ToString();
        }

        private void OnServerType3SelectedIndexChanged(object sender, EventArgs e)
        {
            txtbMount3.Enabled = cbbServerType3.SelectedItem.ToString() != ServerTypes.Local.ToString();
        }

        private void OnServerType4SelectedIndexChanged(object sender, EventArgs e)
        {
            txtbMount4.Enabled = cbbServerType4.SelectedItem.ToString() != ServerTypes.Local.ToString();
        }

        private void OnServerType5SelectedIndexChanged(object sender, EventArgs e)
        {
            txtbMount5.Enabled = cbbServerType5.SelectedItem.ToString() != ServerTypes.Local.ToString();
        }

        private void OnServerType6SelectedIndexChanged(object sender, EventArgs e)
        {
            txtbMount6.Enabled = cbbServerType6.SelectedItem.ToString() != ServerTypes.Local.ToString();
        }

        #endregion

        #region Form

        /// <summary>
        /// Passes "built-in" and the form's runtime type name to NorlaTiaHelper.LogUsageAsync.
        /// OnFormClosed makes the same call when the form closes.
        /// </summary>
        private void OnFormShown(object sender, EventArgs e)
        {
            NorlaTiaHelper.LogUsageAsync("built-in", GetType().ToString());
        }

        private void OnFormClosed(object sender, FormClosedEventArgs e)
        {
            NorlaTiaHelper.LogUsageAsync("built-in", GetType().ToString());
        }

        #endregion

        #endregion

        #region Components

        /// <summary>
        /// Builds the pages in the order welcome, URL page (wizardPage2), mount page (wizardPage3),
        /// completion. It also wires the validating, commit, finish, page-change and type-change
        /// handlers above. Layout and text come from the form's resources, and the help file path
        /// comes from Data.Default.DocumentationFile.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReporterConfigurationWizardForm));
            this.wizardControl1 = new DevExpress.XtraWizard.WizardControl();
            this.welcomeWizardPage1 = new DevExpress.XtraWizard.WelcomeWizardPage();
            this.txtbWelcomeDescription = new System.Windows.Forms.TextBox();
            this.txtbProgramName = new System.Windows.Forms.TextBox();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.completionWizardPage1 = new DevExpress.XtraWizard.CompletionWizardPage();
            this.memoSummary = new DevExpress.XtraEditors.MemoEdit();
            this.txtbCompletionDescription = new System.Windows.Forms.TextBox();
            this.wizardPage2 = new DevExpress.XtraWizard.WizardPage();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtbServer6 = new System.Windows.Forms.TextBox();
            this.txtbServer5 = new System.Windows.Forms.TextBox();
            this.txtbServer4 = new System.Windows.Forms.TextBox();
            this.txtbServer3 = new System.Windows.Forms.TextBox();
            this.txtbServer2 = new System.Windows.Forms.TextBox();
            this.txtbServer1 = new System.Windows.Forms.TextBox();
            this.txtbMediaSourcesDescription = new System.Windows.Forms.TextBox();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.txtbUrl6 = new System.Windows.Forms.TextBox();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.txtbUrl5 = new System.Windows.Forms.TextBox();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.txtbUrl4 = new System.Windows.Forms.TextBox();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.txtbUrl3 = new System.Windows.Forms.TextBox();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.txtbUrl2 = new System.Windows.Forms.TextBox();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.txtbUrl1 = new System.Windows.Forms.TextBox();
            this.wizardPage3 = new DevExpress.XtraWizard.WizardPage();
            this.txtbSourcesDescription = new System.Windows.Forms.TextBox();
            this.cbbServerType1 = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.cbbServerType6 = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.cbbServerType5 = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.cbbServerType4 = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.cbbServerType3 = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.cbbServerType2 = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.cbbServerTimeZone6 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbbServerTimeZone5 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbbServerTimeZone4 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbbServerTimeZone3 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbbServerTimeZone2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbbServerTimeZone1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.txtbMount6 = new System.Windows.Forms.TextBox();
            this.txtbMount5 = new System.Windows.Forms.TextBox();
            this.txtbMount4 = new System.Windows.Forms.TextBox();
            this.txtbMount3 = new System.Windows.Forms.TextBox();
            this.txtbMount2 = new System.Windows.Forms.TextBox();
            this.txtbMount1 = new System.Windows.Forms.TextBox();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl1)).BeginInit();
            this.wizardControl1.SuspendLayout();
            this.welcomeWizardPage1.SuspendLayout();
            this.completionWizardPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoSummary.Properties)).BeginInit();
            this.wizardPage2.SuspendLayout();
            this.wizardPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbbServerType1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbServerType6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbServerType5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbServerType4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbServerType3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbServerType2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbServerTimeZone6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbServerTimeZone5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbServerTimeZone4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbServerTimeZone3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbServerTimeZone2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbServerTimeZone1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // wizardControl1
            // 
            this.wizardControl1.Controls.Add(this.welcomeWizardPage1);
            this.wizardControl1.Controls.Add(this.completionWizardPage1);
            this.wizardControl1.Controls.Add(this.wizardPage2);
            this.wizardControl1.Controls.Add(this.wizardPage3);
            resources.ApplyResources(this.wizardControl1, "wizardControl1");
            this.wizardControl1.HelpVisible = true;
            this.wizardControl1.Name = "wizardControl1";
            this.wizardControl1.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.welcomeWizardPage1,
            this.wizardPage2,
            this.wizardPage3,
            this.completionWizardPage1});
            this.wizardControl1.WizardStyle = DevExpress.XtraWizard.WizardStyle.WizardAero;
            this.wizardControl1.SelectedPageChanged += new DevExpress.XtraWizard.WizardPageChangedEventHandler(this.OnSelectedPageChanged);
            this.wizardControl1.SelectedPageChanging += new DevExpress.XtraWizard.WizardPageChangingEventHandler(this.OnSelectedPageChanging);
            this.wizardControl1.FinishClick += new System.ComponentModel.CancelEventHandler(this.OnFinishClick);
            // 
            // welcomeWizardPage1
            // 
            this.welcomeWizardPage1.Controls.Add(this.txtbWelcomeDescription);
            this.welcomeWizardPage1.Controls.Add(this.txtbProgramName);
            this.welcomeWizardPage1.Controls.Add(this.labelControl4);
            this.welcomeWizardPage1.Name = "welcomeWizardPage1";
            resources.ApplyResources(this.welcomeWizardPage1, "welcomeWizardPage1");
            this.welcomeWizardPage1.PageValidating += new DevExpress.XtraWizard.WizardPageValidatingEventHandler(this.OnStationInformationPageValidating);
            // 
            // txtbWelcomeDescription
            // 
            this.txtbWelcomeDescription.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.txtbWelcomeDescription, "txtbWelcomeDescription");
            this.txtbWelcomeDescription.Name = "txtbWelcomeDescription";
            // 
            // txtbProgramName
            // 
            resources.ApplyResources(this.txtbProgramName, "txtbProgramName");
            this.txtbProgramName.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtbProgramName.Name = "txtbProgramName";
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // completionWizardPage1
            // 
            this.completionWizardPage1.Controls.Add(this.memoSummary);
            this.completionWizardPage1.Controls.Add(this.txtbCompletionDescription);
            this.completionWizardPage1.Name = "completionWizardPage1";
            resources.ApplyResources(this.completionWizardPage1, "completionWizardPage1");
            // 
            // memoSummary
            // 
            resources.ApplyResources(this.memoSummary, "memoSummary");
            this.memoSummary.Name = "memoSummary";
            this.memoSummary.Properties.ReadOnly = true;
            // 
            // txtbCompletionDescription
            // 
            this.txtbCompletionDescription.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.txtbCompletionDescription, "txtbCompletionDescription");
            this.txtbCompletionDescription.Name = "txtbCompletionDescription";
            // 
            // wizardPage2
            // 
            this.wizardPage2.Controls.Add(this.labelControl3);
            this.wizardPage2.Controls.Add(this.labelControl1);
            this.wizardPage2.Controls.Add(this.txtbServer6);
            this.wizardPage2.Controls.Add(this.txtbServer5);
            this.wizardPage2.Controls.Add(this.txtbServer4);
            this.wizardPage2.Controls.Add(this.txtbServer3);
            this.wizardPage2.Controls.Add(this.txtbServer2);
            this.wizardPage2.Controls.Add(this.txtbServer1);
            this.wizardPage2.Controls.Add(this.txtbMediaSourcesDescription);
            this.wizardPage2.Controls.Add(this.labelControl5);
            this.wizardPage2.Controls.Add(this.txtbUrl6);
            this.wizardPage2.Controls.Add(this.labelControl6);
            this.wizardPage2.Controls.Add(this.txtbUrl5);
            this.wizardPage2.Controls.Add(this.labelControl7);
            this.wizardPage2.Controls.Add(this.txtbUrl4);
            this.wizardPage2.Controls.Add(this.labelControl8);
            this.wizardPage2.Controls.Add(this.txtbUrl3);
            this.wizardPage2.Controls.Add(this.labelControl9);
            this.wizardPage2.Controls.Add(this.txtbUrl2);
            this.wizardPage2.Controls.Add(this.labelControl10);
            this.wizardPage2.Controls.Add(this.txtbUrl1);
            this.wizardPage2.Name = "wizardPage2";
            resources.ApplyResources(this.wizardPage2, "wizardPage2");
            this.wizardPage2.PageValidating += new DevExpress.XtraWizard.WizardPageValidatingEventHandler(this.OnMediaSourcesPageValidating);
            this.wizardPage2.PageCommit += new System.EventHandler(this.OnMediaSourcesPageCommit);
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl3.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // txtbServer6
            // 
            resources.ApplyResources(this.txtbServer6, "txtbServer6");
            this.txtbServer6.Name = "txtbServer6";
            // 
            // txtbServer5
            // 
            resources.ApplyResources(this.txtbServer5, "txtbServer5");
            this.txtbServer5.Name = "txtbServer5";
            // 
            // txtbServer4
            // 
            resources.ApplyResources(this.txtbServer4, "txtbServer4");
            this.txtbServer4.Name = "txtbServer4";
            // 
            // txtbServer3
            // 
            resources.ApplyResources(this.txtbServer3, "txtbServer3");
            this.txtbServer3.Name = "txtbServer3";
            // 
            // txtbServer2
            // 
            resources.ApplyResources(this.txtbServer2, "txtbServer2");
            this.txtbServer2.Name = "txtbServer2";
            // 
            // txtbServer1
            // 
            resources.ApplyResources(this.txtbServer1, "txtbServer1");
            this.txtbServer1.Name = "txtbServer1";
            // 
            // txtbMediaSourcesDescription
            // 
            this.txtbMediaSourcesDescription.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.txtbMediaSourcesDescription, "txtbMediaSourcesDescription");
            this.txtbMediaSourcesDescription.Name = "txtbMediaSourcesDescription";
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // txtbUrl6
            // 
            resources.ApplyResources(this.txtbUrl6, "txtbUrl6");
            this.txtbUrl6.Name = "txtbUrl6";
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // txtbUrl5
            // 
            resources.ApplyResources(this.txtbUrl5, "txtbUrl5");
            this.txtbUrl5.Name = "txtbUrl5";
            // 
            // labelControl7
            // 
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // txtbUrl4
            // 
            resources.ApplyResources(this.txtbUrl4, "txtbUrl4");
            this.txtbUrl4.Name = "txtbUrl4";
            // 
            // labelControl8
            // 
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            // 
            // txtbUrl3
            // 
            resources.ApplyResources(this.txtbUrl3, "txtbUrl3");
            this.txtbUrl3.Name = "txtbUrl3";
            // 
            // labelControl9
            // 
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";
            // 
            // txtbUrl2
            // 
            resources.ApplyResources(this.txtbUrl2, "txtbUrl2");
            this.txtbUrl2.Name = "txtbUrl2";
            // 
            // labelControl10
            // 
            resources.ApplyResources(this.labelControl10, "labelControl10");
            this.labelControl10.Name = "labelControl10";
            // 
            // txtbUrl1
            // 
            resources.ApplyResources(this.txtbUrl1, "txtbUrl1");
            this.txtbUrl1.Name = "txtbUrl1";
            // 
            // wizardPage3
            // 
            this.wizardPage3.Controls.Add(this.labelControl2);
            this.wizardPage3.Controls.Add(this.txtbSourcesDescription);
            this.wizardPage3.Controls.Add(this.cbbServerType1);
            this.wizardPage3.Controls.Add(this.cbbServerType6);
            this.wizardPage3.Controls.Add(this.cbbServerType5);
            this.wizardPage3.Controls.Add(this.cbbServerType4);
            this.wizardPage3.Controls.Add(this.cbbServerType3);
            this.wizardPage3.Controls.Add(this.cbbServerType2);
            this.wizardPage3.Controls.Add(this.cbbServerTimeZone6);
            this.wizardPage3.Controls.Add(this.cbbServerTimeZone5);
            this.wizardPage3.Controls.Add(this.cbbServerTimeZone4);
            this.wizardPage3.Controls.Add(this.cbbServerTimeZone3);
            this.wizardPage3.Controls.Add(this.cbbServerTimeZone2);
            this.wizardPage3.Controls.Add(this.cbbServerTimeZone1);
            this.wizardPage3.Controls.Add(this.labelControl22);
            this.wizardPage3.Controls.Add(this.labelControl15);
            this.wizardPage3.Controls.Add(this.labelControl14);
            this.wizardPage3.Controls.Add(this.txtbMount6);
            this.wizardPage3.Controls.Add(this.txtbMount5);
            this.wizardPage3.Controls.Add(this.txtbMount4);
            this.wizardPage3.Controls.Add(this.txtbMount3);
            this.wizardPage3.Controls.Add(this.txtbMount2);
            this.wizardPage3.Controls.Add(this.txtbMount1);
            this.wizardPage3.Controls.Add(this.labelControl16);
            this.wizardPage3.Controls.Add(this.labelControl17);
            this.wizardPage3.Controls.Add(this.labelControl18);
            this.wizardPage3.Controls.Add(this.labelControl19);
            this.wizardPage3.Controls.Add(this.labelControl20);
            this.wizardPage3.Controls.Add(this.labelControl21);
            this.wizardPage3.Name = "wizardPage3";
            resources.ApplyResources(this.wizardPage3, "wizardPage3");
            this.wizardPage3.PageValidating += new DevExpress.XtraWizard.WizardPageValidatingEventHandler(this.OnSourcesPageValidating);
            this.wizardPage3.PageCommit += new System.EventHandler(this.OnSourcesPageCommit);
            // 
            // txtbSourcesDescription
            // 
            this.txtbSourcesDescription.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.txtbSourcesDescription, "txtbSourcesDescription");
            this.txtbSourcesDescription.Name = "txtbSourcesDescription";
            // 
            // cbbServerType1
            // 
            resources.ApplyResources(this.cbbServerType1, "cbbServerType1");
            this.cbbServerType1.Name = "cbbServerType1";
            this.cbbServerType1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbbServerType1.Properties.Buttons"))))});
            this.cbbServerType1.SelectedIndexChanged += new System.EventHandler(this.OnServerType1SelectedIndexChanged);
            // 
            // cbbServerType6
            // 
            resources.ApplyResources(this.cbbServerType6, "cbbServerType6");
            this.cbbServerType6.Name = "cbbServerType6";
            this.cbbServerType6.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbbServerType6.Properties.Buttons"))))});
            this.cbbServerType6.SelectedIndexChanged += new System.EventHandler(this.OnServerType6SelectedIndexChanged);
            // 
            // cbbServerType5
            // 
            resources.ApplyResources(this.cbbServerType5, "cbbServerType5");
            this.cbbServerType5.Name = "cbbServerType5";
            this.cbbServerType5.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbbServerType5.Properties.Buttons"))))});
            this.cbbServerType5.SelectedIndexChanged += new System.EventHandler(this.OnServerType5SelectedIndexChanged);
            // 
            // cbbServerType4
            // 
            resources.ApplyResources(this.cbbServerType4, "cbbServerType4");
            this.cbbServerType4.Name = "cbbServerType4";
            this.cbbServerType4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbbServerType4.Properties.Buttons"))))});
            this.cbbServerType4.SelectedIndexChanged += new System.EventHandler(this.OnServerType4SelectedIndexChanged);
            // 
            // cbbServerType3
            // 
            resources.ApplyResources(this.cbbServerType3, "cbbServerType3");
            this.cbbServerType3.Name = "cbbServerType3";
            this.cbbServerType3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbbServerType3.Properties.Buttons"))))});
            this.cbbServerType3.SelectedIndexChanged += new System.EventHandler(this.OnServerType3SelectedIndexChanged);
            // 
            // cbbServerType2
            // 
            resources.ApplyResources(this.cbbServerType2, "cbbServerType2");
            this.cbbServerType2.Name = "cbbServerType2";
            this.cbbServerType2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbbServerType2.Properties.Buttons"))))});
            this.cbbServerType2.SelectedIndexChanged += new System.EventHandler(this.OnServerType2SelectedIndexChanged);
            // 
            // cbbServerTimeZone6
            // 
            resources.ApplyResources(this.cbbServerTimeZone6, "cbbServerTimeZone6");
            this.cbbServerTimeZone6.Name = "cbbServerTimeZone6";
            this.cbbServerTimeZone6.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbbServerTimeZone6.Properties.Buttons"))))});
            // 
            // cbbServerTimeZone5
            // 
            resources.ApplyResources(this.cbbServerTimeZone5, "cbbServerTimeZone5");
            this.cbbServerTimeZone5.Name = "cbbServerTimeZone5";
            this.cbbServerTimeZone5.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbbServerTimeZone5.Properties.Buttons"))))});
            // 
            // cbbServerTimeZone4
            // 
            resources.ApplyResources(this.cbbServerTimeZone4, "cbbServerTimeZone4");
            this.cbbServerTimeZone4.Name = "cbbServerTimeZone4";
            this.cbbServerTimeZone4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbbServerTimeZone4.Properties.Buttons"))))});
            // 
            // cbbServerTimeZone3
            // 
            resources.ApplyResources(this.cbbServerTimeZone3, "cbbServerTimeZone3");
            this.cbbServerTimeZone3.Name = "cbbServerTimeZone3";
            this.cbbServerTimeZone3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbbServerTimeZone3.Properties.Buttons"))))});
            // 
            // cbbServerTimeZone2
            // 
            resources.ApplyResources(this.cbbServerTimeZone2, "cbbServerTimeZone2");
            this.cbbServerTimeZone2.Name = "cbbServerTimeZone2";
            this.cbbServerTimeZone2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbbServerTimeZone2.Properties.Buttons"))))});
            // 
            // cbbServerTimeZone1
            // 
            resources.ApplyResources(this.cbbServerTimeZone1, "cbbServerTimeZone1");
            this.cbbServerTimeZone1.Name = "cbbServerTimeZone1";
            this.cbbServerTimeZone1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbbServerTimeZone1.Properties.Buttons"))))});
            // 
            // labelControl22
            // 
            this.labelControl22.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl22.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl22, "labelControl22");
            this.labelControl22.Name = "labelControl22";
            // 
            // labelControl15
            // 
            this.labelControl15.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl15.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl15, "labelControl15");
            this.labelControl15.Name = "labelControl15";
            // 
            // labelControl14
            // 
            this.labelControl14.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl14.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl14, "labelControl14");
            this.labelControl14.Name = "labelControl14";
            // 
            // txtbMount6
            // 
            resources.ApplyResources(this.txtbMount6, "txtbMount6");
            this.txtbMount6.Name = "txtbMount6";
            // 
            // txtbMount5
            // 
            resources.ApplyResources(this.txtbMount5, "txtbMount5");
            this.txtbMount5.Name = "txtbMount5";
            // 
            // txtbMount4
            // 
            resources.ApplyResources(this.txtbMount4, "txtbMount4");
            this.txtbMount4.Name = "txtbMount4";
            // 
            // txtbMount3
            // 
            resources.ApplyResources(this.txtbMount3, "txtbMount3");
            this.txtbMount3.Name = "txtbMount3";
            // 
            // txtbMount2
            // 
            resources.ApplyResources(this.txtbMount2, "txtbMount2");
            this.txtbMount2.Name = "txtbMount2";
            // 
            // txtbMount1
            // 
            resources.ApplyResources(this.txtbMount1, "txtbMount1");
            this.txtbMount1.Name = "txtbMount1";
            // 
            // labelControl16
            // 
            resources.ApplyResources(this.labelControl16, "labelControl16");
            this.labelControl16.Name = "labelControl16";
            // 
            // labelControl17
            // 
            resources.ApplyResources(this.labelControl17, "labelControl17");
            this.labelControl17.Name = "labelControl17";
            // 
            // labelControl18
            // 
            resources.ApplyResources(this.labelControl18, "labelControl18");
            this.labelControl18.Name = "labelControl18";
            // 
            // labelControl19
            // 
            resources.ApplyResources(this.labelControl19, "labelControl19");
            this.labelControl19.Name = "labelControl19";
            // 
            // labelControl20
            // 
            resources.ApplyResources(this.labelControl20, "labelControl20");
            this.labelControl20.Name = "labelControl20";
            // 
            // labelControl21
            // 
            resources.ApplyResources(this.labelControl21, "labelControl21");
            this.labelControl21.Name = "labelControl21";
            // 
            // errorProvider
            // 
            this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider.ContainerControl = this;
            resources.ApplyResources(this.errorProvider, "errorProvider");
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            resources.ApplyResources(this.imageList, "imageList");
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // helpProvider
            // 
            this.helpProvider.HelpNamespace = Data.Default.DocumentationFile;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl2.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            this.helpProvider.SetShowHelp(this.labelControl2, ((bool)(resources.GetObject("labelControl2.ShowHelp"))));
            // 
            // ReporterConfigurationWizardForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.wizardControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.helpProvider.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.Name = "ReporterConfigurationWizardForm";
            this.helpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnFormClosed);
            this.Shown += new System.EventHandler(this.OnFormShown);
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl1)).EndInit();
            this.wizardControl1.ResumeLayout(false);
            this.welcomeWizardPage1.ResumeLayout(false);
            this.welcomeWizardPage1.PerformLayout();
            this.completionWizardPage1.ResumeLayout(false);
            this.completionWizardPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoSummary.Properties)).EndInit();
            this.wizardPage2.ResumeLayout(false);
            this.wizardPage2.PerformLayout();
            this.wizardPage3.ResumeLayout(false);
            this.wizardPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbbServerType1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbServerType6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbServerType5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbServerType4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbServerType3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbServerType2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbServerTimeZone6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbServerTimeZone5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbServerTimeZone4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbServerTimeZone3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbServerTimeZone2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbServerTimeZone1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Owns errorProvider and imageList, and is released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraWizard.WizardControl wizardControl1;
        private DevExpress.XtraWizard.WelcomeWizardPage welcomeWizardPage1;
        private DevExpress.XtraWizard.CompletionWizardPage completionWizardPage1;
        private DevExpress.XtraWizard.WizardPage wizardPage2;
        private DevExpress.XtraWizard.WizardPage wizardPage3;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private System.Windows.Forms.TextBox txtbUrl6;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private System.Windows.Forms.TextBox txtbUrl5;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private System.Windows.Forms.TextBox txtbUrl4;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private System.Windows.Forms.TextBox txtbUrl3;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private System.Windows.Forms.TextBox txtbUrl2;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private System.Windows.Forms.TextBox txtbUrl1;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private System.Windows.Forms.TextBox txtbMount6;
        private System.Windows.Forms.TextBox txtbMount5;
        private System.Windows.Forms.TextBox txtbMount4;
        private System.Windows.Forms.TextBox txtbMount3;
        private System.Windows.Forms.TextBox txtbMount2;
        private System.Windows.Forms.TextBox txtbMount1;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.ComboBoxEdit cbbServerTimeZone6;
        private DevExpress.XtraEditors.ComboBoxEdit cbbServerTimeZone5;
        private DevExpress.XtraEditors.ComboBoxEdit cbbServerTimeZone4;
        private DevExpress.XtraEditors.ComboBoxEdit cbbServerTimeZone3;
        private DevExpress.XtraEditors.ComboBoxEdit cbbServerTimeZone2;
        private DevExpress.XtraEditors.ComboBoxEdit cbbServerTimeZone1;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private System.Windows.Forms.TextBox txtbMediaSourcesDescription;
        private System.Windows.Forms.TextBox txtbWelcomeDescription;
        private System.Windows.Forms.TextBox txtbProgramName;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private DevExpress.XtraEditors.ImageComboBoxEdit cbbServerType6;
        private DevExpress.XtraEditors.ImageComboBoxEdit cbbServerType5;
        private DevExpress.XtraEditors.ImageComboBoxEdit cbbServerType4;
        private DevExpress.XtraEditors.ImageComboBoxEdit cbbServerType3;
        private DevExpress.XtraEditors.ImageComboBoxEdit cbbServerType2;
        private System.Windows.Forms.ImageList imageList;
        private DevExpress.XtraEditors.ImageComboBoxEdit cbbServerType1;
        private System.Windows.Forms.TextBox txtbSourcesDescription;
        private System.Windows.Forms.TextBox txtbCompletionDescription;
        private DevExpress.XtraEditors.MemoEdit memoSummary;
        private System.Windows.Forms.TextBox txtbServer6;
        private System.Windows.Forms.TextBox txtbServer5;
        private System.Windows.Forms.TextBox txtbServer4;
        private System.Windows.Forms.TextBox txtbServer3;
        private System.Windows.Forms.TextBox txtbServer2;
        private System.Windows.Forms.TextBox txtbServer1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.HelpProvider helpProvider;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        #endregion

        #endregion
        /// <summary>
        /// Backing field for Profile. It is assigned only through that property.
        /// </summary>
        private Profile profile;
    }
}
