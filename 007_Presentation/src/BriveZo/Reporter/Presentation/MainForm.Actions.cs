/*
 * Drives the main window's menu and startup actions: checking for program and reference-data
 * updates, choosing a profile, filling the country, player and program filter trees, opening the
 * tool dialogs and showing a report preview. Choosing a profile sets off a chain of work. It loads
 * the profile's servers within the licence limit, runs the configuration wizard if no servers are
 * selected, then rebuilds the program tree and refreshes the report. Most methods read shared form
 * state through GetSelectedProfile and GetSelectedServers, and the licence object comes from
 * Program.GetLicenseInfo2. Filter check-box changes flow through the tree handlers into
 * RefreshReport.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using BriveZo.Core.Win;
using BriveZo.Core.Win.Controls;
using BriveZo.Core.Win.Presentation.Forms.ListItemSelector.View;
using DevExpress.XtraBars;
using DevExpress.XtraReports.UI;
using log4net;

namespace BriveZo.Reporter.Presentation

{

    public partial class MainForm

    {

        private void CheckForUpdates()

        {

            // Lets pending window messages be handled before the version check runs on the UI
            // thread.
            Application.DoEvents();



            try

            {

                Version currentVersion = Assembly.GetExecutingAssembly().GetName().Version;

                Version lastVersion = !String.IsNullOrEmpty(Properties.Settings.Default.LastVersion)

                    ? new Version(Properties.Settings.Default.LastVersion)

                    : new Version(0, 0, 0, 0);



                // The third argument is true whenever the last recorded version has major number
                // 0, which includes the case where nothing was recorded.
                Business.Domain.ProductVersion remoteVersion = Business.Utilities.VersionChecker.CheckRemoteSoftwareVersion(
                    currentVersion.ToString(), Program.GetLicenseInfo2().Serial.ToString(),

                    (lastVersion.Major == 0));



                // Offers an update only if the remote version is newer than both the running build
                // and the last version already recorded. For example, with running 1.2, recorded
                // 1.3 and remote 1.3, the remote version is not greater than 1.3, so the next
                // branch logs it as skipped.
                if (remoteVersion.Version > currentVersion && remoteVersion.Version > lastVersion)

                {

                    log.Warn(string.Format(BriveZo.Resources.Properties.Resources.LogANewVersionIsAvailable, remoteVersion.Version));



                    BriveZo.Core.Win.Presentation.Forms.NewVersionAvailable.View.NewVersionAvailableForm newVersionForm = new BriveZo.Core.Win.Presentation.Forms.NewVersionAvailable.View.NewVersionAvailableForm();

                    DialogResult result = newVersionForm.ShowDialog(string.Format(BriveZo.Resources.Properties.Resources.MessageANewVersionIsAvailable,

                        remoteVersion.Version,

                        remoteVersion.Version),

                        BriveZo.Resources.Properties.Resources.MessageANewVersionIsAvailableCaption);



                    if (result == DialogResult.Yes)

                    {

                        // Which page opens depends on whether the licence expiration is still in
                        // the future.
                        if (Program.GetLicenseInfo2().Expiration >= DateTime.Now)
                        {
                            Process.Start(ResourceStrings.GetString(2007290859));
                        }
                        else
                        {
                            Process.Start(ResourceStrings.GetString(2007290840));
                        }
                        log.Info(BriveZo.Resources.Properties.Resources.LogDownloadPageAccessed);

                    }

                    else

                    {

                        log.Warn(BriveZo.Resources.Properties.Resources.LogDownloadPageSkipped);

                    }

                }

                else if (remoteVersion.Version > currentVersion)

                {

                    log.Warn(string.Format(BriveZo.Resources.Properties.Resources.NewVersionAvailableButSkipped, remoteVersion.Version, currentVersion, lastVersion));

                }

                else

                {

                    log.Info(string.Format(BriveZo.Resources.Properties.Resources.NoNewVersionAvailable, remoteVersion.Version, currentVersion, lastVersion));

                }



                // Records the remote version in every branch, so a version already reported is not
                // offered again on the next run. If anything above throws, this save is skipped.
                Properties.Settings.Default.LastVersion = remoteVersion.Version.ToString();

                Properties.Settings.Default.Save();

            }

            catch (Exception ex)

            {

                // Any failure in the check or the save is only logged, so startup goes on.
                log.Error(ResourceStrings.GetString(2007290381) + ex.Message, ex);

            }

        }



        private void OnProfilesClick(object sender, ItemClickEventArgs e)

        {

            SelectProfile();

        }



        private void OnHelpContentsClick(object sender, ItemClickEventArgs e)

        {

            Help.ShowHelp(this, helpFile);

        }



        private void OnHelpIndexClick(object sender, ItemClickEventArgs e)

        {

            Help.ShowHelp(this, helpFile, HelpNavigator.Index);

        }



        private void OnOpenWebsiteClick(object sender, ItemClickEventArgs e)

        {

            Process process = Process.Start(ResourceStrings.GetString(2007290485));

        }



        private void OnSettingsClick(object sender, ItemClickEventArgs e)

        {

            SettingsForm settingsForm = new SettingsForm(false);

            DialogResult result = settingsForm.ShowDialog();



            // Skin and style are compared after the dialog closes, whatever its result, and are
            // reassigned only when they differ, so the look-and-feel is not reapplied needlessly.
            if (Properties.Settings.Default.SkinName != this.lookAndFeel.LookAndFeel.SkinName)

            {

                lookAndFeel.LookAndFeel.SkinName = Properties.Settings.Default.SkinName;

            }



            if (Properties.Settings.Default.Style != this.lookAndFeel.LookAndFeel.Style)

            {

                lookAndFeel.LookAndFeel.Style = Properties.Settings.Default.Style;

            }

        }



        internal void ShowAudienceExtract()

        {

            ExtractAudienceData extractForm = new ExtractAudienceData(GetSelectedProfile());

            DialogResult result = extractForm.ShowDialog();
            // The modal form is disposed explicitly because ShowDialog does not dispose it on
            // close.
            extractForm.Dispose();

        }



        private void OnProcessLogFilesClick(object sender, ItemClickEventArgs e)

        {

            ShowProcessLogFiles();

        }



        internal void ShowProcessLogFiles()

        {

            // The constructor gets the form's shared LookupService, but the property is then set
            // to a new instance opened on the reference locations file, which the dialog uses
            // afterwards.
            ProcessLogFilesForm processForm = new ProcessLogFilesForm(this.LookupService);

            processForm.SelectedProfile = GetSelectedProfile();
            processForm.LookupService = new LookupService(BriveZo.Core.Win.ApplicationInfo.ReferenceLocationsDataFile, global::LookupService.GEOIP_STANDARD);

            processForm.ShowDialog();
            processForm.Dispose();

        }



        private void OnTreeNodeChanged(object sender, DevExpress.XtraTreeList.NodeEventArgs e)

        {

            // Pushes the new check state down to the child nodes first, then updates the ancestors
            // from it, and only then rebuilds the report so it sees the final tree.
            this.SetChildrenCheckState(e.Node, e.Node.CheckState);

            this.UpdateParentCheckState(e.Node, e.Node.CheckState);

            this.RefreshReport();

        }



        private void OnNodeCheckToggled(object sender, DevExpress.XtraTreeList.CheckNodeEventArgs e)

        {

            // Keeps the check box two-state: Checked becomes Unchecked, and both Unchecked and
            // Indeterminate become Checked.
            e.State = e.PrevState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;

        }



        private void OnFormLoad(object sender, System.EventArgs e)
        {
            // KeyPreview makes the form receive key presses before the focused control, so the
            // shortcut handler sees them anywhere in the window.
            this.KeyPreview = true;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(OnMainFormKeyDown);
        }





        private void OnMainFormKeyDown(object sender, KeyEventArgs e)

        {

            // Alt+Ctrl+F10 opens the report designer on the current preview report, but only when
            // GetShortcutKeys already reports F10. The key is recorded either way, so the result
            // depends on what earlier presses stored.
            if (e.Alt && e.Control && e.KeyCode == Keys.F10)

            {

                if (e.KeyCode == Keys.F10 && this.GetShortcutKeys() == Keys.F10)

                {

                    DevExpress.XtraReports.UserDesigner.XRDesignRibbonFormEx designForm = new DevExpress.XtraReports.UserDesigner.XRDesignRibbonFormEx();

                    designForm.OpenReport(this.GetPreviewReport());



                    designForm.ShowDialog();

                }



                this.SetShortcutKeys(e.KeyCode);



                return;

            }



            if (e.Alt)

            {

                if (e.Control)

                {

                    // Alt+Ctrl+F9 follows the same pattern as F10, opening the generic import
                    // dialog only when F9 is already the stored shortcut key.
                    if (e.KeyCode == Keys.F9)

                    {

                        if (e.KeyCode == Keys.F9 && this.GetShortcutKeys() == Keys.F9)

                        {

                            GenericImportDialog importDialog = new GenericImportDialog(new Business.Strategies.PlayersExporter());

                            importDialog.ShowDialog();

                        }



                        this.SetShortcutKeys(e.KeyCode);

                    }

                }

            }

        }



        private void OnImportUsageDataClick(object sender, ItemClickEventArgs e)

        {

            ShowImportUsageData();

        }



        internal void ShowImportUsageData()

        {

            Business.Domain.Profile profile = this.GetSelectedProfile();



            ImportUsageDataForm importForm = new ImportUsageDataForm(profile, this.LookupService);

            importForm.ShowDialog();

        }



        internal void ShowImportPlaylist()

        {

            ImportPlaylistForm importForm = new ImportPlaylistForm(this.GetSelectedProfile());

            DialogResult result = importForm.ShowDialog();
            importForm.Dispose();

        }



        private void OnLogAnalyzerClick(object sender, ItemClickEventArgs e)

        {

            LogAnalyzerForm analyzerForm = new LogAnalyzerForm();

            analyzerForm.Show();

        }



        private void LoadFilterData()

        {

            this.LoadCountries();

            // GetAll must return a List, or the cast throws. Every player is added to the
            // selection, so the filter starts with all players selected.
            this.AllPlayers = (List<Business.Domain.Player>)Business.Domain.Player.GetAll();
            foreach (Business.Domain.Player player in this.AllPlayers)
            {

                this.selectedPlayers.Add(player);

            }



            this.PlayerGrid.DataSource = this.selectedPlayers;

            // The summary texts are built from the current selections, which at this point hold
            // every player and whatever SelectedMedia holds.
            this.PlayerEdit.EditValue = this.BuildSelectionText(this.selectedPlayers.ToArray(), ResourceStrings.GetString(2007291185));

            this.MediaEdit.EditValue = this.BuildSelectionText(this.SelectedMedia.ToArray(), ResourceStrings.GetString(2007291143));

        }



        private void LoadCountries()

        {

            this.Countries = (List<Business.Domain.Country>)Business.Domain.Country.GetAll();

            // Maps each continent name to its tree node so that all countries of one continent
            // share a single parent. Nodes are appended in country order, and the dictionary
            // serves only for lookup.
            System.Collections.Generic.SortedDictionary<string, DevExpress.XtraTreeList.Nodes.TreeListNode> continentNodes

                = new System.Collections.Generic.SortedDictionary<string, DevExpress.XtraTreeList.Nodes.TreeListNode>();




            foreach (Business.Domain.Country country in this.Countries)

            {

                string continent = country.Continent;



                // Countries with no continent are grouped under one fallback label instead of
                // under an empty-named node.
                if (string.IsNullOrEmpty(continent))

                {

                    continent = ResourceStrings.GetString(2007291156);

                }



                DevExpress.XtraTreeList.Nodes.TreeListNode continentNode = null;



                if (continentNodes.ContainsKey(continent))

                {

                    continentNode = continentNodes[continent];

                }

                else

                {

                    // Continent nodes carry no domain object in the first column, only the name.
                    // This distinguishes them from country nodes, which hold the Country itself.
                    continentNode = CountryTree.AppendNode(new object[] { null, continent, continent }, null);

                    continentNode.Checked = true;



                    continentNodes.Add(continent, continentNode);

                }



                DevExpress.XtraTreeList.Nodes.TreeListNode countryNode = CountryTree.AppendNode(

                    new object[] { country, country.Code, country.Name, BriveZo.Resources.ResourcesHelper.GetCountryFlag(country.Code) },

                    continentNode);



                countryNode.StateImageIndex = 1;

                // Each country and continent starts checked, matching the summary text below,
                // which is built from the full country list.
                countryNode.Checked = true;

            }



            this.countryFilterEdit.EditValue = this.BuildSelectionText(this.Countries.ToArray(), ResourceStrings.GetString(2007291162));

        }



        private void SelectProfile()

        {

            ListItemSelectorForm<Business.Domain.Profile> selector = new ListItemSelectorForm<Business.Domain.Profile>();



            selector.Title = ResourceStrings.GetString(2007291242);



            System.Collections.Generic.IList<Business.Domain.Profile> profiles = Business.Domain.Profile.GetAllActive();



            // With no active profiles, the user may open profile management, but the method
            // returns either way without selecting a profile or enabling the main panel.
            if (profiles.Count == 0)

            {

                DialogResult result = DevExpress.XtraEditors.XtraMessageBox.Show(

                    ResourceStrings.GetString(2007291203),

                    ResourceStrings.GetString(2007290924), MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);



                if (result == DialogResult.OK)

                {

                    Settings.Presentation.ManageProfilesForm manageProfilesForm =

                        new Settings.Presentation.ManageProfilesForm(

                            Program.GetLicenseInfo2(), null);

                    manageProfilesForm.ShowDialog();
                    manageProfilesForm.Dispose();

                }

                return;

            }



            selector.LoadItems(profiles, ResourceStrings.GetString(2007283052), ResourceStrings.GetString(2007290887));



            // If LoadItems has already produced a selection, that profile is used directly, with
            // no dialog and no credential prompt.
            if (selector.SelectedItem != null)

            {

                this.SetSelectedProfile(selector.SelectedItem);

            }

            else

            {

                if (selector.ShowDialog() == DialogResult.OK)

                {

                    // Short-circuit: profiles without credentials are accepted at once. Otherwise
                    // the authentication dialog must return OK before the profile is selected.
                    if (!selector.SelectedItem.HasCredentials() || new AuthenticateDialogForm(selector.SelectedItem.Username,

                        selector.SelectedItem.Password).ShowDialog() == DialogResult.OK)

                    {

                        this.SetSelectedProfile(selector.SelectedItem);

                    }

                }

            }



            // The chained assignment enables the filter panel, the help item and the export menu
            // together, and only when a profile is selected.
            this.mainSplitContainer.Panel1.Enabled = this.helpItem.Enabled = this.exportMenu.Enabled = (this.GetSelectedProfile() != null);



            if (this.GetSelectedProfile() != null)

            {

                this.LoadServers();



                // A profile with no usable servers opens the configuration wizard, after which the
                // profile is reloaded so the wizard's changes are seen.
                if (this.GetSelectedServers() == null || this.GetSelectedServers().Count == 0)

                {

                    Settings.Presentation.ReporterConfigurationWizardForm wizard =

                        new Settings.Presentation.ReporterConfigurationWizardForm(this.GetSelectedProfile());



                    wizard.ShowDialog();



                    RefreshSelectedProfile();

                }



                this.UpdateTitle();



                if (!Properties.Settings.Default.DisableQuickStartDialog)

                {

                    QuickStartForm quickStartForm = new QuickStartForm(this.GetSelectedProfile(), this);

                    quickStartForm.ShowDialog();

                }



                this.RefreshMediaTree();

            }



            // The report is refreshed even when no profile ended up selected.
            this.RefreshReport();

        }



        private void LoadServers()

        {

            // Without a selected profile the server list is empty, so the selection becomes an
            // empty list rather than null.
            System.Collections.Generic.IList<Business.Domain.Server> servers =

                this.GetSelectedProfile() != null ?

                Business.Domain.Server.GetByProfile(this.GetSelectedProfile())

                : new List<Business.Domain.Server>();



            // A MaxServers of -1 means no limit, and every server is kept.
            if (Program.GetLicenseInfo2().MaxServers != -1)

            {

                // When the profile has more servers than the licence allows, only the first
                // MaxServers in the returned order are kept, and a message gives both counts. For
                // example, 5 servers with a limit of 3 keeps servers 0 to 2 and reports 5 and 3.
                if (servers.Count > Program.GetLicenseInfo2().MaxServers)

                {

                    this.SetSelectedServers(new List<Business.Domain.Server>());

                    for (int index = 0; index < Program.GetLicenseInfo2().MaxServers; index++)

                    {

                        this.GetSelectedServers().Add(servers[index]);

                    }



                    DevExpress.XtraEditors.XtraMessageBox.Show(

                        string.Format(ResourceStrings.GetString(2007290901),

                        servers.Count,

                        Program.GetLicenseInfo2().MaxServers),

                        ResourceStrings.GetString(2007291021),

                        MessageBoxButtons.OK);

                }

                else

                {

                    this.SetSelectedServers(servers);

                }

            }

            else

            {

                this.SetSelectedServers(servers);

            }

        }



        private void CheckReferenceDataVersion()

        {

            try

            {

                Business.Domain.ProductVersion remoteVersion = Business.Utilities.VersionChecker.CheckRemoteReferenceDataVersion();

                Version localVersion = Business.Utilities.VersionChecker.CheckLocalReferenceDataVersion(BriveZo.Core.Win.ApplicationInfo.ReferenceDataDirectory);



                // Updates only when the local reference data is older than the remote version. An
                // equal or newer local version is just logged.
                if (localVersion < remoteVersion.Version)

                {

                    this.log.InfoFormat(ResourceStrings.GetString(2007291115), localVersion, remoteVersion.Version);

                    DialogResult result;

                    // With an expired licence the user is asked first: No abandons the update,
                    // while Yes opens a page and then continues with the update anyway.
                    if (Program.GetLicenseInfo2().Expiration < DateTime.Now)

                    {

                        result = MessageBox.Show(string.Format(ResourceStrings.GetString(2007291704),
                            Program.GetLicenseInfo2().Expiration.ToShortDateString()),
                            ResourceStrings.GetString(2007291872),
                            MessageBoxButtons.YesNo);

                        if (result == DialogResult.No) return;



                        Process.Start(ResourceStrings.GetString(2007290840));

                    }



                    // The lookup service is closed while the update dialog runs and reopened
                    // afterwards, so it reads the data as the dialog leaves it.
                    if (this.LookupService != null)
                    {
                        this.LookupService.close();
                    }

                    Settings.Presentation.UpdateReferenceData data = new Settings.Presentation.UpdateReferenceData(BriveZo.Core.Win.ApplicationInfo.ReferenceDataDirectory,
                        true, this.GetIsClosing());



                    data.ShowDialog();

                    if (this.LookupService != null)
                    {
                        this.LookupService.open();
                    }
                }

                else

                {

                    this.log.InfoFormat(ResourceStrings.GetString(2007291898), localVersion, remoteVersion.Version);

                }

            }

            catch (Exception ex)

            {

                // Errors from the remote check, the local check or the update are logged and never
                // reach the caller.
                this.log.Error(ResourceStrings.GetString(2007291412), ex);

            }

        }



        private void RefreshMediaTree()

        {

            this.UpdateTitle();



            this.mainSplitContainer.Panel1.Enabled = this.helpItem.Enabled = this.exportMenu.Enabled = (this.GetSelectedProfile() != null);



            // Without a profile the tree is only cleared, and the summary text is left as it was.
            if (this.GetSelectedProfile() == null)

            {

                this.ProgramTree.ClearNodes();

                return;

            }



            // BeginUpdate and EndUpdate bracket the rebuild so the tree redraws once instead of
            // once for each appended node.
            this.ProgramTree.BeginUpdate();

            this.ProgramTree.ClearNodes();



            foreach (Business.Domain.MediaProgram program in this.GetSelectedProfile().MediaPrograms)

            {

                DevExpress.XtraTreeList.Nodes.TreeListNode programNode =

                    this.ProgramTree.AppendNode(new object[] { program, program }, null);

                programNode.ImageIndex = programNode.SelectImageIndex = 0;

                programNode.Checked = true;



                foreach (Business.Domain.Server server in program.Servers)

                {

                    // Only servers in the licence-limited selection appear under a program, so a
                    // program may end up with no child nodes.
                    if (this.GetSelectedServers().Contains(server))

                    {

                        DevExpress.XtraTreeList.Nodes.TreeListNode serverNode = this.ProgramTree.AppendNode(new object[] { server, server }, programNode);

                        serverNode.ImageIndex = serverNode.SelectImageIndex = 1;

                        serverNode.Checked = true;

                    }

                }

            }



            this.ProgramTree.ExpandAll();

            this.ProgramTree.EndUpdate();



            // The summary is rebuilt after the tree, so it reflects the nodes just added.
            this.SummaryEdit.EditValue = this.BuildSummaryText();

        }



        private void UpdateTitle()

        {

            if (this.GetSelectedProfile() != null)

            {

                // The title is a fixed prefix followed by the profile's company name. Without a
                // profile, a separate default title is used.
                this.Text = ResourceStrings.GetString(2007291515) + this.GetSelectedProfile().Company;

                return;

            }



            this.Text = ResourceStrings.GetString(2007291554);

        }



        internal void LoadReportPreview(XtraReport report, bool createDocument)

        {

            // When createDocument is true, the print control is bound to the report's printing
            // system before the document is generated. Otherwise an already built document is just
            // shown.
            if (createDocument)

            {

                DevExpress.XtraPrinting.Control.PrintControl control = this.printControl;

                control.PrintingSystem = report.PrintingSystem;



                report.CreateDocument(false);

            }

            else

            {

                this.printControl.PrintingSystem = report.PrintingSystem;

            }



            // Only the Basic and Pro editions get the watermark, and other editions show the
            // report unmarked.
            if (Program.GetLicenseInfo2().Edition == BriveZo.Core.Win.Licensing.ProductEdition.Basic

                || Program.GetLicenseInfo2().Edition == BriveZo.Core.Win.Licensing.ProductEdition.Pro)

            {

                DevExpress.XtraPrinting.Drawing.PageWatermark watermark = report.PrintingSystem.Watermark;



                watermark.Font = new System.Drawing.Font(ResourceStrings.GetString(2007291521), 80.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

                // ShowBehind false draws the watermark text over the report content rather than
                // under it.
                watermark.ShowBehind = false;

                watermark.Text = ResourceStrings.GetString(2007291543);

                watermark.TextTransparency = 70;

            }



            // Stores the report as the current preview, which the Alt+Ctrl+F10 designer shortcut
            // opens.
            this.SetPreviewReport(report);

        }



        internal void PreviewReport(XtraReport report)

        {

            // Always regenerates the document before showing it.
            this.LoadReportPreview(report, true);

        }



    }

}
