/*
 * Builds the report-section tree and reads back what the user has checked in the component,
 * program and country trees, plus the chosen date range. PopulateComponentTree fills an unbound
 * tree with one top node, a flat list of report sections under it and a nested group under the
 * user-list section. SetChildrenCheckState pushes a check state down to every descendant, and
 * UpdateParentCheckState rolls it up, marking ancestors indeterminate when their children
 * disagree. The GetChecked methods walk the trees through FlattenNodes and filter by the exact
 * type of each node's first cell. SetDateRange writes both date editors and then refreshes the
 * summary text that BuildDateRangeText derives from them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BriveZo.Business.Domain;
using BriveZo.Common.Utility;
using BriveZo.Reporter.Core;
using BriveZo.Reporter.Core.Resources;
using BriveZo.Reporter.Core.Resources.Reports;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using ObreTix.Controls.Win.DX.Utils;
using BriveZo.Resources;
using DevExpress.XtraEditors.Controls;

namespace BriveZo.Reporter.Presentation
{
    public partial class MainForm : XtraForm
    {
        /// <summary>
        /// Each node gets two cell values: a section identifier in the first cell and its resource
        /// title in the second. GetCheckedComponents later looks nodes up by a Component value in
        /// the "Tag" field, so each section's value is what ties a node to a report.
        /// </summary>
        private void PopulateComponentTree(TreeList treeList)
        {
            // Node creation is batched between BeginUnboundLoad and the EndUnboundLoad at the end
            // of this method, so the control updates once instead of after every AppendNode.
            treeList.BeginUnboundLoad();
            // In this overload, parent id -1 puts the node at the top level, and the three 13s are
            // its image, selected-image and state-image indexes.
            TreeListNode rootNode = treeList.AppendNode(new object[] {DXGlobals.Component.SelectAll, Resource.Titles.REPORT_DESC_ONLINE_REPORTS}, -1, 13, 13, 13);
            rootNode.ImageIndex = 13;
            // Sections are appended as children of rootNode with the parent-node overload, which
            // takes no image indexes, so each icon is set right after. ImageIndex and
            // SelectImageIndex are kept equal so the icon does not change when the node is
            // selected.
            TreeListNode summaryNode =
                treeList.AppendNode(new object[] {Component.GeneralSection, Resource.Titles.REPORT_DESC_GENERAL_SECTION},
                                    rootNode);
            summaryNode.SelectImageIndex = summaryNode.ImageIndex = 17;
            TreeListNode broadcastersInfoNode =
                treeList.AppendNode(new object[] {Component.BroadcasterReportSection, Resource.Titles.REPORT_DESC_BROADCASTERS_SECTION}, rootNode);
            broadcastersInfoNode.ImageIndex = broadcastersInfoNode.SelectImageIndex = 29;
            TreeListNode mobileBroadcastersInfoNode =
                treeList.AppendNode(new object[] { Component.MobileBroadcasterReportSection, Resource.Titles.REPORT_DESC_MOBILE_BROADCASTERS_SECTION }, rootNode);
            mobileBroadcastersInfoNode.ImageIndex = mobileBroadcastersInfoNode.SelectImageIndex = 29;
            TreeListNode localOriginationsNode =
                treeList.AppendNode(new object[] {Component.LocalOriginationsReportSection, Resource.Titles.REPORT_DESC_LOCAL_ORIGINATIONS_SECTION},
                                    rootNode);
            localOriginationsNode.ImageIndex = localOriginationsNode.SelectImageIndex = 28;
            TreeListNode internationalOriginationsNode =
                treeList.AppendNode(new object[] { Component.InternationalOriginationsReportSection, Resource.Titles.REPORT_DESC_INTER_ORIGINATIONS_SECTION },
                                    rootNode);
            internationalOriginationsNode.ImageIndex = internationalOriginationsNode.SelectImageIndex = 28;
            TreeListNode topCountriesProgramsNode =
                treeList.AppendNode(new object[] {Component.TopCountriesReportSection, Resource.Titles.REPORT_DESC_TOP_COUNTRIES_SECTION},
                                    rootNode);
            topCountriesProgramsNode.ImageIndex = topCountriesProgramsNode.SelectImageIndex = 3;
            TreeListNode reportingDIJNode =
                treeList.AppendNode(new object[] {Component.DataInfluencesChartReportSection, Resource.Titles.REPORT_DESC_DATA_INFLUENCES_SECTION},
                                    rootNode);
            reportingDIJNode.ImageIndex = reportingDIJNode.SelectImageIndex = 1;
            TreeListNode reportingBJNode =
                treeList.AppendNode(new object[] {Component.BroadcastingTimeChartReportSection, Resource.Titles.REPORT_DESC_BROADCASTING_TIME_SECTION},
                                    rootNode);
            reportingBJNode.ImageIndex = reportingBJNode.SelectImageIndex = 14;
            // From here the variable names do not match the sections they hold. The Component
            // value in the first cell is what identifies each node; the variable only serves to
            // set its icon.
            TreeListNode guestsRatingNode =
                treeList.AppendNode(new object[] { Component.YoutubeCommentReportSection, Resource.Titles.TRMP_DESC_YOUTUBE_COMMENT_NO }, rootNode);
            guestsRatingNode.ImageIndex = guestsRatingNode.SelectImageIndex = 0;
            TreeListNode programRatingNode =
                treeList.AppendNode(new object[] { Component.YoutubeLikesReportSection, Resource.Titles.TRMP_DESC_YOUTUBE_LIKES_NO }, rootNode);
            programRatingNode.ImageIndex = programRatingNode.SelectImageIndex = 30;
            TreeListNode mediaLiveNode =
                treeList.AppendNode(new object[] { Component.YoutubeDislikesReportSection, Resource.Titles.TRMP_DESC_YOUTUBE_DISLIKE_NO }, rootNode);
            mediaLiveNode.ImageIndex = mediaLiveNode.SelectImageIndex = 30;
            TreeListNode loudnessNormalizationNode =
                treeList.AppendNode(new object[] { Component.YoutubeViewCountReportSection, Resource.Titles.TRMP_DESC_YOUTUBE_VIEW_NO }, rootNode);
            loudnessNormalizationNode.ImageIndex = loudnessNormalizationNode.SelectImageIndex = 0;
            TreeListNode sectionYoutubeMobileNode =
                treeList.AppendNode(new object[] { Component.YoutubeMobileStreamsReportSection, Resource.Titles.TRMP_DESC_YOUTUBE_MOBILE_STREAM_NO }, rootNode);
            sectionYoutubeMobileNode.ImageIndex = sectionYoutubeMobileNode.SelectImageIndex = 0;
            TreeListNode mediaProgramNode =
                treeList.AppendNode(new object[] { Component.MediaProgramReportSection, Resource.Titles.TRMP_DESC_REPORT_SECTION_MEDIA_PROGRAM }, rootNode);
            mediaProgramNode.ImageIndex = mediaProgramNode.SelectImageIndex = 18;
            TreeListNode demoReportSectionNode =
                treeList.AppendNode(new object[] { Component.DemoReportSection, Resource.Titles.TRMP_DESC_DEMO_REPORT_SECTION_DEMO_REPORT }, rootNode);
            demoReportSectionNode.ImageIndex = demoReportSectionNode.SelectImageIndex = 10;
            TreeListNode videoLibraryBroadcastedReportSectionNode =
                treeList.AppendNode(new object[] { Component.VideoLibraryBroadcastedReportSection, Resource.Titles.VIDEO_LIBRARY_SECTION_BROADCASTED }, rootNode);
            videoLibraryBroadcastedReportSectionNode.ImageIndex = videoLibraryBroadcastedReportSectionNode.SelectImageIndex = 31;
            TreeListNode videoCrewVideoUploadReportSectionNode =
                treeList.AppendNode(new object[] { Component.VideoCrewVideoUploadReportSection, Resource.Titles.VIDEO_LIBRARY_SECTION_VIDEO_UPLOADED }, rootNode);
            videoCrewVideoUploadReportSectionNode.ImageIndex = videoCrewVideoUploadReportSectionNode.SelectImageIndex = 31;
            TreeListNode sectionMeterStatsNode =
                treeList.AppendNode(new object[] { Component.MeterStatsReportSection, Resource.Titles.TRMP_DESC_METER_STATS_SECTION }, rootNode);
            sectionMeterStatsNode.ImageIndex = sectionMeterStatsNode.SelectImageIndex = 4;
            TreeListNode overusedNode =
                treeList.AppendNode(new object[] { Component.OverusedReportSection, Resource.Titles.TRMP_DESC_OVERUSED_SECTION },
                                    rootNode);
            overusedNode.ImageIndex = overusedNode.SelectImageIndex = 7;
            TreeListNode mbProviderStatisticNode =
                treeList.AppendNode(new object[] {Component.MbProviderStatisticReportSection, Resource.Titles.TRMP_DESC_MB_PROVIDER_SECTION}, rootNode);
            mbProviderStatisticNode.ImageIndex = mbProviderStatisticNode.SelectImageIndex = 12;
            TreeListNode invitationsNode =
                treeList.AppendNode(new object[] { Component.InvitationsReportSection, Resource.Titles.TRMP_DESC_INVITATIONS_NO }, rootNode);
            invitationsNode.ImageIndex = invitationsNode.SelectImageIndex = 6;
            TreeListNode broadcasterVodNode =
                treeList.AppendNode(new object[] { Component.BroadcasterVodReportSection, Resource.Titles.TRMP_DESC_VOD_STATISTICS_NO }, rootNode);
            broadcasterVodNode.ImageIndex = broadcasterVodNode.SelectImageIndex = 15;
            TreeListNode sectionBroadbriveZoNode =
                treeList.AppendNode(new object[] {Component.BroadcasterReportStatsSection, Resource.Titles.TRMP_DESC_SECTION_BROADCASTER_STATS}, rootNode);
            sectionBroadbriveZoNode.ImageIndex = sectionBroadbriveZoNode.SelectImageIndex = 2;
            TreeListNode broadcasterVideoLibraryNode =
                treeList.AppendNode(new object[] { Component.VideoLibraryStatisticsReportSection, Resource.Titles.VIDEO_LIBRARY_SECTION }, rootNode);
            broadcasterVideoLibraryNode.ImageIndex = broadcasterVideoLibraryNode.SelectImageIndex = 5;
            TreeListNode giftCardFailReportSectionNode =
                treeList.AppendNode(new object[] { Component.GiftCardFailReportSection, Resource.Titles.TRMP_DESC_SECTION_GIFT_CARD_FAIL_STATS }, rootNode);
            giftCardFailReportSectionNode.ImageIndex = giftCardFailReportSectionNode.SelectImageIndex = 19;
            TreeListNode sectionGivenSendGiftStatisticsNode =
                treeList.AppendNode(new object[] { Component.GiftCardSendGivenReportSection, Resource.Titles.TRMP_DESC_SECTION_GIVEN_SEND_GIFT }, rootNode);
            sectionGivenSendGiftStatisticsNode.ImageIndex = sectionGivenSendGiftStatisticsNode.SelectImageIndex = 20;
            TreeListNode giftCardReportSectionNode =
                treeList.AppendNode(new object[] { Component.GiftCardReportSection, Resource.Titles.TRMP_DESC_SECTION_GIFT_CARD_STATS }, rootNode);
            giftCardReportSectionNode.ImageIndex = giftCardReportSectionNode.SelectImageIndex = 9;
            TreeListNode reportSectionCompanyCrtNode =
                treeList.AppendNode(new object[] { Component.GiftCardCompanyCreatedReportSection, Resource.Titles.TRMP_DESC_REPORT_SECTION_COMPANY_CREATED }, rootNode);
            reportSectionCompanyCrtNode.ImageIndex = reportSectionCompanyCrtNode.SelectImageIndex = 8;
            // This node is both a selectable section and the parent of the app data collection
            // nodes below it, so the tree has three levels here.
            TreeListNode userReportNode =
                treeList.AppendNode(new object[] { Component.UserReportSection, Resource.Titles.USER_LIST }, rootNode);
            userReportNode.ImageIndex = userReportNode.SelectImageIndex = 21;
            // These nodes are appended under userReportNode, not rootNode, so checking the
            // user-list node reaches them through SetChildrenCheckState.
            TreeListNode appDataCollectionNode =
                treeList.AppendNode(new object[] { Component.AppDataCollectionReportSection, Resource.Titles.TRMP_DESC_APP_DATA_COLLECTION_NO }, userReportNode);
            appDataCollectionNode.ImageIndex = appDataCollectionNode.SelectImageIndex = 22;
            TreeListNode appUsersNode =
                treeList.AppendNode(new object[] { Component.AppDataCollectionAppUsersReportSection, Resource.Titles.TRMP_DESC_APP_DATA_COLLECTION_APP_USERS_NO }, userReportNode);
            appUsersNode.ImageIndex = appUsersNode.SelectImageIndex = 23;
            TreeListNode appInstallationsNode =
                treeList.AppendNode(new object[] { Component.AppDataCollectionInstallLogReportSection, Resource.Titles.TRMP_DESC_APP_DATA_COLLECTION_INSTALL_LOG_NO }, userReportNode);
            appInstallationsNode.ImageIndex = appInstallationsNode.SelectImageIndex = 24;
            TreeListNode appPlatformSumNode =
                treeList.AppendNode(new object[] { Component.AppDataCollectionPlatformSumReportSection, Resource.Titles.TRMP_DESC_APP_DATA_COLLECTION_PLATFORM_SUM_NO }, userReportNode);
            appPlatformSumNode.ImageIndex = appPlatformSumNode.SelectImageIndex = 25;
            TreeListNode appDailySumNode =
                treeList.AppendNode(new object[] { Component.AppDataCollectionDailySumReportSection, Resource.Titles.TRMP_DESC_APP_DATA_COLLECTION_DAILY_SUM_NO }, userReportNode);
            appDailySumNode.ImageIndex = appDailySumNode.SelectImageIndex = 26;
            // ExpandAll is called before the load ends so the nested app data collection group is
            // visible without user action.
            treeList.ExpandAll();
            treeList.EndUnboundLoad();
        }

        /// <summary>
        /// Sets checkState on every descendant, depth-first, but not on parent itself; for a leaf
        /// the loop does not run. For example, calling it on the top node checks every section and
        /// the five app data collection nodes.
        /// </summary>
        private void SetChildrenCheckState(TreeListNode parent, CheckState checkState)
        {
            for (int i = 0; i < parent.Nodes.Count; i++)
            {
                parent.Nodes[i].CheckState = checkState;
                SetChildrenCheckState(parent.Nodes[i], checkState);
            }
        }

        /// <summary>
        /// Walks from child up to the top node. Each parent becomes checkState if all of its
        /// children carry it, otherwise Indeterminate. The child itself is part of the loop, so it
        /// should already hold checkState when this is called, or its parent turns indeterminate.
        /// </summary>
        private void UpdateParentCheckState(TreeListNode child, CheckState checkState)
        {
            if (child.ParentNode != null)
            {
                bool diff = false;
                for (int i = 0; i < child.ParentNode.Nodes.Count; i++)
                {
                    // Only the first mismatch matters; diff flips from false to true and the loop
                    // stops.
                    if (!checkState.Equals(child.ParentNode.Nodes[i].CheckState))
                    {
                        diff = !diff;
                        break;
                    }
                }
                child.ParentNode.CheckState = diff ? CheckState.Indeterminate : checkState;

                // The recursion passes the original checkState, not the parent's resulting state.
                // Example: unchecking appUsersNode while its four siblings stay checked makes
                // userReportNode Indeterminate; one level up, userReportNode's Indeterminate
                // differs from Unchecked, so the top node becomes Indeterminate as well.
                UpdateParentCheckState(child.ParentNode, checkState);
            }
        }

        /// <summary>
        /// Iterates every Component enum value and keeps those whose node exists and is checked.
        /// The result follows enum declaration order, not tree order; values with no node return
        /// null from the lookup and are skipped.
        /// </summary>
        private IList<Component> GetCheckedComponents()
        {
            IList<Component> res = new List<Component>();
            foreach (Component component in Enum.GetValues(typeof(Component)))
            {
                TreeListNode checkingNode = ComponentTree.FindNodeByFieldValue("Tag", component);
                if (checkingNode != null && checkingNode.Checked)
                {
                    res.Add(component);
                }
            }
            return res;
        }

        /// <summary>
        /// Keeps checked nodes whose first cell is exactly a Server. The GetType comparison
        /// excludes subclasses, and with no null guard every node in ProgramTree needs a non-null
        /// first cell. Results come out in FlattenNodes order.
        /// </summary>
        private IList<Server> GetCheckedServers()
        {
            IList<Server> res = new List<Server>();
            foreach (TreeListNode checkingNode in FlattenNodes(ProgramTree.Nodes))
            {
                if(checkingNode.Checked && checkingNode[0].GetType() == typeof(Server))
                {
                    res.Add((Server)checkingNode[0]);
                }
            }
            return res;
        }

        /// <summary>
        /// Same walk as GetCheckedServers over ProgramTree, keeping only nodes whose first cell is
        /// exactly a MediaProgram, so one tree can hold both kinds of node.
        /// </summary>
        private IList<MediaProgram> GetCheckedMediaPrograms()
        {
            IList<MediaProgram> res = new List<MediaProgram>();
            foreach (TreeListNode checkingNode in FlattenNodes(ProgramTree.Nodes))
            {
                if (checkingNode.Checked && checkingNode[0].GetType() == typeof(MediaProgram))
                {
                    res.Add((MediaProgram)checkingNode[0]);
                }
            }
            return res;
        }

        /// <summary>
        /// Collects the Code of each checked node whose first cell is exactly a Country; nodes with
        /// a null first cell are skipped.
        /// </summary>
        private IList<string> GetCheckedCountryCodes()
        {
            IList<string> res = new List<string>();
            foreach (TreeListNode checkingNode in FlattenNodes(CountryTree.Nodes))
            {
                if (checkingNode.Checked && checkingNode[0] != null && checkingNode[0].GetType() == typeof(Country))
                {
                    res.Add(((Country) checkingNode[0]).Code);
                }
            }
            // When the number of checked codes equals Countries.Count, the method returns null
            // rather than a list, so callers must handle null. Example with 5 countries: 5 checked
            // gives null, 4 gives a 4-item list and none gives an empty list. Only counts are
            // compared, not which codes they are.
            if (res.Count == Countries.Count)
            {
                return null;
            }
            return res;
        }

        /// <summary>
        /// Produces every node of the forest in one list. For each top-level node, its descendants
        /// come first in pre-order, then the node itself. Example: a top node R with children A
        /// (child A1) and B yields A, A1, B, R.
        /// </summary>
        private IList<TreeListNode> FlattenNodes(TreeListNodes treeListNodes)
        {
            IList<TreeListNode> nodes = new List<TreeListNode>();
            foreach (TreeListNode node in treeListNodes)
            {
                CollectDescendants(node, nodes);
                nodes.Add(node);
            }
            return nodes;
        }

        /// <summary>
        /// Appends each child before recursing into it, giving pre-order. It mutates and returns
        /// the same list it was given, and FlattenNodes ignores the return value.
        /// </summary>
        private IList<TreeListNode> CollectDescendants(TreeListNode subNode, IList<TreeListNode> nodes)
        {
            foreach (TreeListNode childNode in subNode.Nodes)
            {
                nodes.Add(childNode);
                CollectDescendants(childNode, nodes);
            }
            return nodes;
        }

        /// <summary>
        /// Both editors must hold values for the formatted text; if either is null the not-set
        /// title is returned. A non-null EditValue is cast to DateTime, so any other type would
        /// throw InvalidCastException. Dates are formatted with ToShortDateString in the current
        /// culture and inserted into the two placeholders of REPORT_DATE_SUBLABEL.
        /// </summary>
        private string BuildDateRangeText()
        {
            return (StartDate.EditValue != null && EndDate.EditValue != null) ? string.Format(Resource.Titles.REPORT_DATE_SUBLABEL, ((DateTime)StartDate.EditValue).ToShortDateString(), ((DateTime)EndDate.EditValue).ToShortDateString()) : Resource.Titles.REPORT_DATE_NOT_SET;
        }

        /// <summary>
        /// Both editors are set before BuildDateRangeText runs because it reads them back. In the
        /// reverse order, ComponentsEdit would show the previous range.
        /// </summary>
        private void SetDateRange(DateTime firstDay, DateTime lastDay)
        {
            StartDate.EditValue = firstDay;
            EndDate.EditValue = lastDay;
            ComponentsEdit.EditValue = BuildDateRangeText();
        }
    }
}
