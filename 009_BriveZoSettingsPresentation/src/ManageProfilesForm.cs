/*
 * Shows profiles, their media programs and those programs' servers as a three-level tree, and lets
 * the user edit, add, delete, import and export them through context menus and buttons. Each node
 * keeps its domain object in column 1, and every handler branches on that object's exact runtime
 * type. Built with a profile, the form shows only that profile and changes only the in-memory
 * objects; built with null, it loads all profiles, saves additions through the domain classes,
 * runs delete strategies in a DataLoaderForm, and flushes the store on OK. License limits are
 * checked before streams or profiles are added.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using BriveZo.Business.Domain;
using BriveZo.Collector.Strategies;
using BriveZo.Business.Domain.Base;
using BriveZo.Core.Win;
using BriveZo.Business.Strategies;
using BriveZo.Core.Win.Presentation.Forms.DataLoader.View;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using BriveZo.Core.Win.Licensing;
using BriveZo.Core.Win.Logging;
using DevExpress.XtraTreeList.Nodes;
using BriveZo.Resources.Properties;

namespace BriveZo.Settings.Presentation
{
	public partial class ManageProfilesForm : XtraForm
	{
		/// <summary>
		/// The profile being edited on its own, or null when all stored profiles are managed; every
		/// handler uses this null check to choose between saving to storage and only changing
		/// in-memory objects.
		/// </summary>
		private Profile _profile = null;

		private LicenseInfo LicenseInfo
		{
			get { return _licenseInfo; }
			set { _licenseInfo = value; }
		}
		private LicenseInfo _licenseInfo;

		public ManageProfilesForm(LicenseInfo licenseInfo, Profile profile)
		{
			InitializeComponent();

			LicenseInfo = licenseInfo;
			_profile = profile;

			// In single-profile mode the Add Profile button and the _miAddProfile item of the
			// profile context menu are hidden.
			if (profile != null)
			{
				_btnAddProfile.Visible = _miAddProfile.Visible = false;
			}
		}

		/// <summary>
		/// Rebuilds the whole tree: one root per profile, its media programs as children and their
		/// servers as grandchildren, all expanded; BeginUpdate/EndUpdate batch the appends into a
		/// single redraw.
		/// </summary>
		private void _Load(object sender, EventArgs e)
		{
			IList<Profile> profiles;
			if (_profile != null)
			{
				var l = new List<Profile> {_profile};
				profiles = l;
			}
			else
			{
				profiles = Profile.GetAll();
			}

			_treeList.BeginUpdate();
			_treeList.ClearNodes();

			foreach (Profile p in profiles)
			{
				TreeListNode profileNode = _AppendProfileNode(p, null);

				foreach (MediaProgram mp in p.MediaPrograms)
				{
					TreeListNode mediaProgramNode = _AppendMediaProgramNode(mp, profileNode);

					foreach (var s in mp.Servers)
					{
						_AppendServerNode(s, mediaProgramNode);
					}

					mediaProgramNode.Expanded = true;
				}

				profileNode.Expanded = true;
			}

			_treeList.EndUpdate();
		}

		/// <summary>
		/// Profile nodes are always roots, because null is passed as the parent whatever parentNode
		/// holds; state image 0 is profile.png, 1 is channel.png and 2 is stream.png in _imageList.
		/// </summary>
		private TreeListNode _AppendProfileNode(Profile profile, TreeListNode parentNode )
		{
			TreeListNode profileNode = _treeList.AppendNode(new object[] {"", profile}, null);
			profileNode.StateImageIndex = 0;
			return profileNode;
		}

		/// <summary>
		/// Column 0 (_colHidden) gets an empty string, and column 1 holds the object that the
		/// handlers read back with GetValue(1); expanding the parent makes the new child visible at
		/// once.
		/// </summary>
		private TreeListNode _AppendMediaProgramNode(MediaProgram mediaProgram, TreeListNode parentNode)
		{
			TreeListNode mediaProgramNode = _treeList.AppendNode(new object[] { "", mediaProgram }, parentNode);
			mediaProgramNode.StateImageIndex = 1;
			parentNode.Expanded = true;
			return mediaProgramNode;
		}

		private TreeListNode _AppendServerNode(Server server, TreeListNode parentNode )
		{
			TreeListNode serverNode = _treeList.AppendNode(new object[] { "", server }, parentNode);
			serverNode.StateImageIndex = 2;
			parentNode.Expanded = true;
			return serverNode;
		}

		/// <summary>
		/// In single-profile mode nothing is flushed here, so the edits stay only on the profile
		/// object that was passed in.
		/// </summary>
		private void _btnOk_Click(object sender, EventArgs e)
		{
			if (_profile == null)
			{
				Profile.Flush();
			}
			Close();
		}

		private void _treeList_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
		{
			TreeListNode focusedNode = _treeList.FocusedNode;
		}

		/// <summary>
		/// Editing happens only on a plain left double-click, with no modifier keys, while a node
		/// is pressed and the hit lands on a column, row, cell or empty area.
		/// </summary>
		private void _treeList_DoubleClick(object sender, MouseEventArgs e)
		{
			TreeList treeList = sender as TreeList;
			if (e.Button == MouseButtons.Left && (Control.ModifierKeys == Keys.None) && treeList.State == DevExpress.XtraTreeList.TreeListState.NodePressed)
			{
				Point pt = treeList.PointToClient(Control.MousePosition);
				TreeListHitInfo hitInfo = treeList.CalcHitInfo(pt);

				if (hitInfo.HitInfoType == HitInfoType.Column || hitInfo.HitInfoType == HitInfoType.Row
					|| hitInfo.HitInfoType == HitInfoType.None || hitInfo.HitInfoType == HitInfoType.Cell)
				{
					_Edit(_treeList.FocusedNode);
				}
			}
		}

		/// <summary>
		/// Wired to FocusedNodeChanged, it chooses the context menu for the focused node's object
		/// type; the match is by exact type, so any other type, including a subclass, leaves the
		/// tree with no menu.
		/// </summary>
		private void _treeList_RowStyle(object sender, FocusedNodeChangedEventArgs e)
		{
			if (e.Node == null || e.Node.GetValue(1) == null)
			{
				return;
			}

			object o = e.Node.GetValue(1);

			if (typeof(Server) == o.GetType())
			{
				_treeList.ContextMenuStrip = _nodeContextStream;
				return;
			}

			if (typeof(Profile) == o.GetType())
			{
				_treeList.ContextMenuStrip = _nodeContextProfile;
				return;
			}

			if (typeof(MediaProgram) == o.GetType())
			{
				_treeList.ContextMenuStrip = _nodeContextMedia;
				return;
			}

			_treeList.ContextMenuStrip = null;
		}

		/// <summary>
		/// Opens the matching edit dialog modally, passing true as the second argument in
		/// all-profiles mode, then repaints the tree so any changed display text shows.
		/// </summary>
		private void _Edit(TreeListNode node)
		{
			if (node == null)
			{
				return;
			}

			object o = node.GetValue(1);

			if (typeof(Server) == o.GetType())
			{
				var form = new AddEditStreamForm((Server)o, _profile == null);
				form.ShowDialog();
				form.Dispose();

				_treeList.Refresh();
				return;
			}

			if (typeof(Profile) == o.GetType())
			{
				var form = new AddEditProfileForm((Profile)o, _profile == null);
				form.ShowDialog();
				form.Dispose();
				_treeList.Refresh();
				return;
			}

			if (typeof(MediaProgram) == o.GetType())
			{
				var form = new AddEditChannelForm((MediaProgram)o, _profile == null);
				form.ShowDialog();
				form.Dispose();
				_treeList.Refresh();
				return;
			}

			_treeList.ContextMenuStrip = null;
		}

		/// <summary>
		/// A right mouse-down on a row or cell moves focus there first, which fires
		/// FocusedNodeChanged, so the context menu that opens afterwards belongs to the clicked
		/// node.
		/// </summary>
		private void _treeList_MouseDown(object sender, MouseEventArgs e)
		{
			TreeList tl = sender as TreeList;
			if (e.Button == MouseButtons.Right && (Control.ModifierKeys == Keys.None) && tl.State == DevExpress.XtraTreeList.TreeListState.Regular)
			{
				Point pt = tl.PointToClient(Control.MousePosition);
				TreeListHitInfo hitInfo = tl.CalcHitInfo(pt);

				if (hitInfo.HitInfoType == HitInfoType.Row || hitInfo.HitInfoType == HitInfoType.Cell)
				{
					tl.FocusedNode = hitInfo.Node;
				}
			}
		}

		private void _treeList_MouseUp(object sender, MouseEventArgs e)
		{
		}

		private void _miEdit_Click(object sender, EventArgs e)
		{
			_Edit(_treeList.FocusedNode);
		}

		private void _miDelete_Click(object sender, EventArgs e)
		{
			_Delete(_treeList.FocusedNode);
		}

		/// <summary>
		/// Sends the node to the type-specific delete, each of which asks for confirmation before
		/// removing anything.
		/// </summary>
		private void _Delete(TreeListNode node)
		{
			if (node == null)
			{
				return;
			}

			object o = node.GetValue(1);

			if (typeof(Server) == o.GetType())
			{
				_DeleteServer(node);
				return;
			}

			if (typeof(Profile) == o.GetType())
			{
				_DeleteProfile(node);
				return;
			}

			if (typeof(MediaProgram) == o.GetType())
			{
				_DeleteMediaProgram(node);
				return;
			}

			_treeList.ContextMenuStrip = null;
		}

		/// <summary>
		/// After confirmation, all-profiles mode runs DeleteMediaProgramStrategy against the data
		/// directory inside a modal DataLoaderForm, while single-profile mode only removes the
		/// program from the profile's list; the node is removed from its parent in both cases.
		/// </summary>
		private void _DeleteMediaProgram(TreeListNode node)
		{
			if (XtraMessageBox.Show("Are you sure you want to delete Media Program?", "Confirm Delete", MessageBoxButtons.YesNo) != DialogResult.Yes)
			{
				return;
			}

			MediaProgram mediaProgram = node.GetValue(1) as MediaProgram;

			if (_profile == null)
			{
				IProcessingStrategy deleteStrategy = new DeleteMediaProgramStrategy(mediaProgram, ApplicationInfo.DataDirectory);
				DataLoaderForm form = new DataLoaderForm();
				form.Strategy = deleteStrategy;
				form.ShowDialog();
				form.Dispose();
			}
			else
			{
				_profile.MediaPrograms.Remove(mediaProgram);
			}

			node.ParentNode.Nodes.Remove(node);
		}

		/// <summary>
		/// Imports servers into the focused media program from an XML file holding a
		/// List&lt;Server&gt;; the reader prohibits DTDs and has no resolver, and any exception is
		/// shown in a message box.
		/// </summary>
		private void _miExport_Click(object sender, EventArgs e)
		{
			TreeListNode node = _treeList.FocusedNode;
			if (node == null || typeof(MediaProgram) != node.GetValue(1).GetType())
			{
				return;
			}

			MediaProgram mp = node.GetValue(1) as MediaProgram;

			if (_openExportDialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}

			XmlSerializer ser;
			StreamReader reader;
			List<Server> servers;

			try
			{
				ser = new XmlSerializer(typeof(List<Server>));
				reader = new StreamReader(_openExportDialog.FileName);
				using (reader)
				{
					servers = (List<Server>)ser.Deserialize(XmlReader.Create(reader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }));
					reader.Close();
				}

				if (!_VerifyImportLimit(servers.Count, mp.Servers.Count))
				{
					return;
				}

				// Each imported server gets a new Serial instead of the one in the file, a None
				// type becomes Audio, and an unknown encoding is derived from the name; all of
				// this happens before anything is added to the program.
				foreach (var srv in servers)
				{
					srv.Serial = Guid.NewGuid();

					if (srv.Type == ServerTypes.None)
					{
						srv.Type = ServerTypes.Audio;
					}

					if (srv.StreamEncoding == StreamEncodings.Unknown)
					{
						srv.SetStreamEncodingFromName();
					}
				}

				node.Expanded = true;

				// Adds each server to the program and sets its back-reference, saves it only in
				// all-profiles mode, and appends its node; if one fails, the servers added before
				// it stay.
				foreach (var srv in servers)
				{
					mp.AddServer(srv);
					srv.MediaProgram = mp;

					if (_profile == null)
					{
						Server.Save(srv);
					}

					_AppendServerNode(srv, node);
				}

				node.Selected = true;
			}
			catch (Exception ex)
			{
				string m = string.Format(Resources.Properties.Resources.ErrorWhileExporting, ex.Message);
				XtraMessageBox.Show(m);
			}
		}

		/// <summary>
		/// Copies the program's servers into a List&lt;Server&gt; so they match the type the
		/// serializer was built for, then writes them to the chosen file and reports completion.
		/// </summary>
		private void _miSaveServers_Click(object sender, EventArgs e)
		{
			TreeListNode node;
			MediaProgram mp;
			IList<Server> servers;
			XmlSerializer ser;

			try
			{
				node = _treeList.FocusedNode;
				if (node == null || typeof(MediaProgram) != node.GetValue(1).GetType())
				{
					return;
				}

				mp = node.GetValue(1) as MediaProgram;
				servers = new List<Server>();

				foreach (var srv in mp.Servers)
				{
					servers.Add(srv);
				}

				if (_saveExportDialog.ShowDialog() == DialogResult.OK)
				{
					ser = new XmlSerializer(typeof(List<Server>));
					using (StreamWriter writer = new StreamWriter(_saveExportDialog.FileName))
					{
						ser.Serialize(writer, servers);
						writer.Close();
					}

					XtraMessageBox.Show(Resources.Properties.Resources.LogDone, "Export Streams");
				}
			}
			catch (Exception ex)
			{
				string m = string.Format(Resources.Properties.Resources.ErrorWhileExporting, ex.Message);
				XtraMessageBox.Show(m);
			}
		}

		/// <summary>
		/// Passes when MaxServers is -1 or the total fits: with MaxServers 10 and 7 existing,
		/// importing 3 gives 10 and is allowed, while importing 4 gives 11 and shows the warning,
		/// where {0} is the count to add, {1} the limit and {2} the existing count.
		/// </summary>
		private bool _VerifyImportLimit(int countToAdd, int countExist)
		{
			if (LicenseInfo.MaxServers == -1 || countExist + countToAdd <= LicenseInfo.MaxServers)
			{
				return true;
			}

			XtraMessageBox.Show(string.Format("You are attempting to import {0} stream(s), since you already have {2} in this program the maximum number of streams you can have in a media program is {1}.",
				countToAdd, LicenseInfo.MaxServers, countExist), "More Streams than License Allows", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			return false;
		}

		/// <summary>
		/// Checks the limit for one extra stream; the new server is added to the program and the
		/// tree only when its dialog returns OK.
		/// </summary>
		private void _StreamAddClick(object sender, EventArgs e)
		{
			TreeListNode node = _treeList.FocusedNode;
			if (node == null || typeof(MediaProgram) != node.GetValue(1).GetType())
			{
				return;
			}

			MediaProgram mp = node.GetValue(1) as MediaProgram;

			if (!_VerifyImportLimit(1, mp.Servers.Count))
			{
				return;
			}

			Server s = new Server();
			s.MediaProgram = mp;
			AddEditStreamForm form = new AddEditStreamForm(s, _profile == null);

			if (form.ShowDialog() == DialogResult.OK)
			{
				mp.Servers.Add(s);
				node.Expanded = true;

				_AppendServerNode(s, node);
			}
			form.Dispose();
		}

		/// <summary>
		/// Only a focused profile node can receive a new media program, which is added, saved in
		/// all-profiles mode and appended only after its dialog returns OK.
		/// </summary>
		private void _ChannelAddClick(object sender, EventArgs e)
		{
			TreeListNode node = _treeList.FocusedNode;
			if (node == null || typeof(Profile) != node.GetValue(1).GetType())
			{
				return;
			}

			Profile p = node.GetValue(1) as Profile;

			MediaProgram mp = new MediaProgram();
			mp.Profile = p;
			AddEditChannelForm form = new AddEditChannelForm(mp, _profile == null);

			if (form.ShowDialog() == DialogResult.OK)
			{
				p.MediaPrograms.Add(mp);
				node.Expanded = true;

				if( _profile == null )
				{
					MediaProgram.Save(mp);
				}

				_AppendMediaProgramNode(mp, node);
			}
			form.Dispose();
		}

		/// <summary>
		/// Runs DeleteProfileStrategy in a modal DataLoaderForm, then removes the root node from
		/// the tree.
		/// </summary>
		private void _DeleteProfile(TreeListNode node)
		{
			if (XtraMessageBox.Show("Are you sure you want to delete the Profile", "Confirm Delete", MessageBoxButtons.YesNo) != DialogResult.Yes)
			{
				return;
			}

			Profile profile = node.GetValue(1) as Profile;
			IProcessingStrategy deleteStrategy = new DeleteProfileStrategy(profile, ApplicationInfo.DataDirectory);
			DataLoaderForm form = new DataLoaderForm();
			form.Strategy = deleteStrategy;
			form.ShowDialog();
			form.Dispose();

			_treeList.Nodes.Remove(node);
		}

		/// <summary>
		/// Same pattern as media program deletion: a strategy runs in all-profiles mode, otherwise
		/// the server is removed from its program, and the node is removed in both cases.
		/// </summary>
		private void _DeleteServer(TreeListNode node)
		{
			if (XtraMessageBox.Show("Are you sure you want to delete the Server", "Confirm Delete", MessageBoxButtons.YesNo) != DialogResult.Yes)
			{
				return;
			}

			Server server = node.GetValue(1) as Server;

			if (_profile == null)
			{
				IProcessingStrategy deleteStrategy = new DeleteServerStrategy(server, ApplicationInfo.DataDirectory);
				DataLoaderForm form = new DataLoaderForm();
				form.Strategy = deleteStrategy;
				form.ShowDialog();
				form.Dispose();
			}
			else
			{
				server.MediaProgram.RemoveServer(server);
			}

			node.ParentNode.Nodes.Remove(node);
		}

		/// <summary>
		/// The dialog result is kept before Dispose so it can still be checked; the new profile
		/// becomes a selected root node only when the dialog returns OK.
		/// </summary>
		private void _ProfileAddClick(object sender, EventArgs e)
		{
			if (!_VerifyCreateLimit())
			{
				return;
			}

			Profile profile = new Profile();
			AddEditProfileForm form = new AddEditProfileForm(profile, _profile == null);
			DialogResult result = form.ShowDialog();
			form.Dispose();
			if (result != DialogResult.OK)
			{
				return;
			}

			TreeListNode t = _AppendProfileNode(profile, null);
			t.Selected = true;
		}

		/// <summary>
		/// A MaxProfiles of -1 means no limit; otherwise the stored count must stay below the
		/// limit, so with a limit of 3 and 3 existing profiles creation is refused.
		/// </summary>
		private bool _VerifyCreateLimit()
		{
			if (LicenseInfo.MaxProfiles == -1 || Profile.Count() < LicenseInfo.MaxProfiles)
			{
				return true;
			}

			XtraMessageBox.Show("You cannot create more than " + LicenseInfo.MaxProfiles + "  profile(s) with your license.  Please delete a profile or contact Caster Communications to upgrade your license.",
				"Maximum Profiles Reached", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			return false;
		}

		/// <summary>
		/// Logs the form's opening, and on close its closing, asynchronously with the form's type
		/// name.
		/// </summary>
		private void _ManageProfilesForm_Shown(object sender, EventArgs e)
		{
			NorlaTiaHelper.LogUsageAsync("Open Manage Profiles Form", GetType().ToString());
		}

		private void _ManageProfilesForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			NorlaTiaHelper.LogUsageAsync("Close Manage Profiles Form", GetType().ToString());
		}
	}
}
