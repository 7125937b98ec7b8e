/*
 * Keeps the report-selection side of the main form in step with the user's choices. RefreshReport
 * hides and unchecks component tree nodes that do not suit the chosen date span or profile type,
 * then writes a quoted report title into ReportMemo from the profile, the period and the checked
 * components. The event handlers remove or clear selected media and players and rebuild the "count
 * source" texts in the edit boxes through BuildSelectionText; only the media paths also call
 * RefreshReport. BuildSummaryText combines the checked media and server counts. Dispose releases
 * the form's component container.
 */
namespace BriveZo.Reporter.Presentation
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Windows.Forms;

    using DevExpress.XtraEditors;
    using DevExpress.XtraTreeList.Nodes;

    using BriveZo.Business.Domain;
    using BriveZo.Reporter.Core.Resources;

    using Component = BriveZo.Reporter.Core.Resources.Reports.Component;

    public partial class MainForm : XtraForm
    {
        #region Utility Methods

        /// <summary>
        /// Recomputes node visibility first and the title second, so the title is built after any
        /// unsuitable components have been unchecked.
        /// </summary>
        private void RefreshReport()
        {
            this.ComponentsEdit.EditValue = this.BuildDateRangeText();

            // One minute is added to the end so that a range ending at 23:59 counts as whole days.
            // For example, Monday 00:00 to Sunday 23:59 gives 6 days 23:59, plus one minute makes
            // exactly 7 days.
            TimeSpan span = this.EndDate.DateTime.AddMinutes(1) - this.StartDate.DateTime;
            // Visibility rules run only once the tree has nodes. Each lookup below may return null
            // when a component is absent, and that block is then skipped.
            if (this.ComponentTree.Nodes.Count > 0)
            {
                double spanDays = span.TotalDays;

                // Weekly Navigation
                TreeListNode n2 = this.ComponentTree.FindNodeByFieldValue(StringResources.Name, Component.Weekly);
                if (n2 != null)
                {
                    // The cast truncates, so 7.9 days becomes 7 and still shows the weekly node.
                    // Spans of 8 days or more, or under 7, hide it.
                    n2.Visible = (int)spanDays == 7;
                    if (!n2.Visible)
                    {
                        // A hidden node is also unchecked so that it does not stay selected while
                        // out of view.
                        n2.Checked = false;
                    }
                }

                TreeListNode scdnResultsTreeListNode = this.ComponentTree.FindNodeByFieldValue(StringResources.Name, Component.ScdnResults);
                if (scdnResultsTreeListNode != null)
                {
                    // Shown for any span of at least 7 whole days after truncation.
                    scdnResultsTreeListNode.Visible = (int)spanDays >= 7;
                    if (!scdnResultsTreeListNode.Visible)
                    {
                        scdnResultsTreeListNode.Checked = false;
                    }
                }

                // A missing profile counts as Scdn, so the three profile-dependent nodes below
                // stay visible until a non-Scdn profile is chosen.
                bool isScdnProfile = this.GetSelectedProfile() == null
                                     || this.GetSelectedProfile().Type == ProfileType.Scdn;

                TreeListNode resultNode = this.ComponentTree.FindNodeByFieldValue(StringResources.Name, Component.PlayerResults);
                if (resultNode != null)
                {
                    resultNode.Visible = isScdnProfile;
                    if (!resultNode.Visible)
                    {
                        resultNode.Checked = false;
                    }
                }

                TreeListNode matchHistoryBasicProduct = this.ComponentTree.FindNodeByFieldValue(StringResources.Name, Component.MatchHistoryBasicProduct);
                if (matchHistoryBasicProduct != null)
                {
                    matchHistoryBasicProduct.Visible = isScdnProfile;
                    if (!matchHistoryBasicProduct.Visible)
                    {
                        matchHistoryBasicProduct.Checked = false;
                    }
                }

                TreeListNode resultTrendsNode = this.ComponentTree.FindNodeByFieldValue(StringResources.Name, Component.ResultTrends);
                if (resultTrendsNode != null)
                {
                    resultTrendsNode.Visible = isScdnProfile;
                    if (!resultTrendsNode.Visible)
                    {
                        resultTrendsNode.Checked = false;
                    }
                }

                TreeListNode rollupsNavNode = this.ComponentTree.FindNodeByFieldValue(StringResources.Name, Component.Rollups);
                if (rollupsNavNode != null)
                {
                    // Shown only for spans of at most one whole day. Because of truncation, 1.9
                    // days becomes 1 and keeps the node visible, while 2.0 days hides it.
                    rollupsNavNode.Visible = (int)spanDays <= 1;
                    if (!rollupsNavNode.Visible)
                    {
                        rollupsNavNode.Checked = false;
                    }
                }
            }

            // Without a profile the title is left as it was, although visibility has already been
            // updated above.
            if (this.GetSelectedProfile() == null)
            {
                return;
            }

            IList<Component> selectedComponents = this.GetCheckedComponents();

            // With nothing checked, the memo shows a prompt instead of a title.
            if (selectedComponents.Count == 0)
            {
                this.ReportMemo.Text = "Please select a report to see the title.";
                return;
            }

            StringBuilder titleBuilder = new StringBuilder();

            titleBuilder.Append("'");
            titleBuilder.AppendFormat("(ID:{0}) ", this.GetSelectedProfile().Id);
            // The "Custom" period writes the explicit start and end dates as MM/dd/yyyy. Any other
            // label is turned into the period enum and written by its name.
            if (this.PeriodCombo.SelectedItem.ToString() == "Custom")
            {
                titleBuilder.AppendFormat(
                    "during user selected period of {0} to {1} ",
                    this.StartDate.DateTime.ToString("MM/dd/yyyy"),
                    this.EndDate.DateTime.ToString("MM/dd/yyyy"));
            }
            else
            {
                titleBuilder.AppendFormat(
                    "during a {0} period ",
                    Utilities.GetReportPeriodEnumFromLabel(this.PeriodCombo.SelectedItem.ToString()).ToString());
            }

            titleBuilder.Append("showing ");

            // Component names are lowercased and separated by ", " with no trailing separator. Two
            // components A and B give "a, b".
            for (int i = 0; i < selectedComponents.Count; i++)
            {
                titleBuilder.Append(selectedComponents[i].ToString().ToLower());
                if (i < selectedComponents.Count - 1)
                {
                    titleBuilder.Append(", ");
                }
            }

            titleBuilder.Append("'");

            this.ReportMemo.Text = titleBuilder.ToString();
        }

        /// <summary>
        /// Joins each element's ToString with "; " between elements and no trailing separator. An
        /// empty array yields an empty string.
        /// </summary>
        private string JoinValues(object[] list)
        {
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < list.Length; i++)
            {
                builder.Append(list[i].ToString());
                if (i < list.Length - 1)
                {
                    builder.Append("; ");
                }
            }

            return builder.ToString();
        }

        /// <summary>
        /// Builds text such as "3 Players". When every item of the matching full collection is
        /// selected, a "; " suffix is added, so 5 of 5 players gives "5 Players; ". Sources other
        /// than "Players" and "Countries", such as "Media", never get the suffix.
        /// </summary>
        private string BuildSelectionText(object[] list, string source)
        {
            StringBuilder builder = new StringBuilder();
            this.AppendListSummary(list, source, builder);

            switch (source)
            {
                case "Players":
                    if (list.Length == this.AllPlayers.Count)
                    {
                        builder.Append("; ");
                    }

                    break;
                case "Countries":
                    if (list.Length == this.Countries.Count)
                    {
                        builder.Append("; ");
                    }

                    break;
            }

            return builder.ToString();
        }

        private string BuildSummaryText()
        {
            int selectedServersCount = this.GetCheckedServers().Count;
            int selectedMediaCount = this.GetCheckedMediaPrograms().Count;
            // Produces "media, servers". A "; " suffix is added only when a profile exists and
            // every one of its servers is checked, so 2 media and 4 of 4 servers give "2, 4; ".
            return string.Format(
                "{0}, {1}{2}",
                selectedMediaCount,
                selectedServersCount,
                this.GetSelectedProfile() != null && selectedServersCount == this.GetSelectedProfile().ServerCount ? "; " : string.Empty);
        }

        /// <summary>
        /// Appends the count, a space and the source name to the given builder, and returns that
        /// same builder.
        /// </summary>
        private StringBuilder AppendListSummary(object[] list, string source, StringBuilder stringBuilder)
        {
            stringBuilder.Append(list.Length.ToString());
            stringBuilder.Append(" ");
            stringBuilder.Append(source);
            return stringBuilder;
        }

        #endregion

        #region Event Handlers

        private void RemoveSelectedMedia(object sender, EventArgs e)
        {
            // Rows are read by index into a separate list before anything is removed, so every
            // selected index is resolved before SelectedMedia changes.
            int[] selectedIndices = this.MediaView.GetSelectedRows();
            IList<Media> selected = new List<Media>();
            foreach (var id in selectedIndices)
            {
                selected.Add((Media)this.MediaView.GetRow(id));
            }

            foreach (Media p in selected)
            {
                // Rows that are not in SelectedMedia are skipped.
                if (this.SelectedMedia.Contains(p))
                {
                    this.SelectedMedia.Remove(p);
                }
            }

            // EditValue and Text both receive the same rebuilt summary.
            this.MediaEdit.EditValue = this.BuildSelectionText(this.SelectedMedia.ToArray(), "Media");
            this.MediaEdit.Text = this.BuildSelectionText(this.SelectedMedia.ToArray(), "Media");

            this.MediaGrid.RefreshDataSource();
            // Removing media refreshes the title. The player handlers below do not call
            // RefreshReport.
            this.RefreshReport();
        }

        private void RemoveSelectedPlayers(object sender, EventArgs e)
        {
            // Uses the same gather-then-remove order as the media handler, this time against
            // selectedPlayers.
            int[] selectedIndices = this.PlayerView.GetSelectedRows();
            IList<Player> playersTemp = new List<Player>();
            foreach (var item in selectedIndices)
            {
                playersTemp.Add((Player)this.PlayerView.GetRow(item));
            }

            foreach (Player p in playersTemp)
            {
                if (this.selectedPlayers.Contains(p))
                {
                    this.selectedPlayers.Remove(p);
                }
            }

            this.PlayerGrid.RefreshDataSource();

            this.PlayerEdit.EditValue = this.BuildSelectionText(this.selectedPlayers.ToArray(), "Players");
            this.PlayerEdit.Text = this.BuildSelectionText(this.selectedPlayers.ToArray(), "Players");
            this.PlayerEdit.Refresh();
        }

        private void ClearSelectedPlayers(object sender, EventArgs e)
        {
            // After clearing, the text becomes "0 Players", or "0 Players; " when AllPlayers is
            // also empty.
            this.selectedPlayers.Clear();
            this.PlayerGrid.Refresh();
            this.PlayerView.RefreshData();
            this.PlayerEdit.EditValue = this.BuildSelectionText(this.selectedPlayers.ToArray(), "Players");
            this.PlayerEdit.Refresh();
        }

        private void ShowPlayerSelection(object sender, EventArgs e)
        {
            this.PlayerEdit.EditValue = this.BuildSelectionText(this.selectedPlayers.ToArray(), "Players");
        }

        private void ApplyMediaSelection(object sender, EventArgs e)
        {
            // Rebuilds the media text and refreshes the report so the title follows the current
            // selection.
            this.MediaEdit.EditValue = this.BuildSelectionText(this.SelectedMedia.ToArray(), "Media");
            this.RefreshReport();
        }

        private void RefreshPlayerSelection(object sender, EventArgs e)
        {
            this.PlayerEdit.EditValue = this.BuildSelectionText(this.selectedPlayers.ToArray(), "Players");
        }

        private void RefreshSummary(object sender, EventArgs e)
        {
            // The summary is rebuilt from the current checked servers and media on each call.
            this.SummaryEdit.EditValue = this.BuildSummaryText();
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on explicit disposal and only if it was created. The
            // base form is disposed in every case.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
