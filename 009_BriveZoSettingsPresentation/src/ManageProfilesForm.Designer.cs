namespace BriveZo.Settings.Presentation
{
	partial class ManageProfilesForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManageProfilesForm));
			_btnOk = new DevExpress.XtraEditors.SimpleButton();
			_treeList = new DevExpress.XtraTreeList.TreeList();
			_colHidden = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			_colItem = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			_imageList = new System.Windows.Forms.ImageList();
			_helpProvider = new System.Windows.Forms.HelpProvider();
			_nodeContextProfile = new System.Windows.Forms.ContextMenuStrip();
			_miEditProfile = new System.Windows.Forms.ToolStripMenuItem();
			_miAddProfile = new System.Windows.Forms.ToolStripMenuItem();
			_sepProfile = new System.Windows.Forms.ToolStripSeparator();
			_miAddChannel = new System.Windows.Forms.ToolStripMenuItem();
			_nodeContextStream = new System.Windows.Forms.ContextMenuStrip();
			_miEditStream = new System.Windows.Forms.ToolStripMenuItem();
			_miDeleteStream = new System.Windows.Forms.ToolStripMenuItem();
			_nodeContextMedia = new System.Windows.Forms.ContextMenuStrip();
			_miEditMedia = new System.Windows.Forms.ToolStripMenuItem();
			_miDeleteMedia = new System.Windows.Forms.ToolStripMenuItem();
			_sepMediaEdit = new System.Windows.Forms.ToolStripSeparator();
			_miAddStream = new System.Windows.Forms.ToolStripMenuItem();
			_sepMediaStreams = new System.Windows.Forms.ToolStripSeparator();
			_miImportStreams = new System.Windows.Forms.ToolStripMenuItem();
			_miExportStreams = new System.Windows.Forms.ToolStripMenuItem();
			_openExportDialog = new System.Windows.Forms.OpenFileDialog();
			_saveExportDialog = new System.Windows.Forms.SaveFileDialog();
			_btnAddProfile = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)_treeList).BeginInit();
			_nodeContextProfile.SuspendLayout();
			_nodeContextStream.SuspendLayout();
			_nodeContextMedia.SuspendLayout();
			SuspendLayout();
			// 
			// _btnOk
			// 
			_btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			_btnOk.Location = new System.Drawing.Point(674, 342);
			_btnOk.Name = "_btnOk";
			_btnOk.Size = new System.Drawing.Size(75, 23);
			_btnOk.TabIndex = 0;
			_btnOk.Text = "OK";
			_btnOk.Click += new System.EventHandler(_btnOk_Click);
			// 
			// _treeList
			// 
			_treeList.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			_treeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
				_colHidden,
				_colItem});
			_treeList.Location = new System.Drawing.Point(0, 0);
			_treeList.Name = "_treeList";
			_treeList.OptionsBehavior.AllowExpandOnDblClick = false;
			_treeList.OptionsBehavior.Editable = false;
			_treeList.Size = new System.Drawing.Size(761, 336);
			_treeList.StateImageList = _imageList;
			_treeList.TabIndex = 2;
			_treeList.VertScrollVisibility = DevExpress.XtraTreeList.ScrollVisibility.Always;
			_treeList.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(_treeList_RowStyle);
			_treeList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(_treeList_DoubleClick);
			_treeList.MouseDown += new System.Windows.Forms.MouseEventHandler(_treeList_MouseDown);
			_treeList.MouseUp += new System.Windows.Forms.MouseEventHandler(_treeList_MouseUp);
			// 
			// _colHidden
			// 
			_colHidden.Name = "_colHidden";
			// 
			// _colItem
			// 
			_colItem.MinWidth = 35;
			_colItem.Name = "_colItem";
			_colItem.Visible = true;
			_colItem.VisibleIndex = 0;
			// 
			// _imageList
			// 
			_imageList.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("_imageList.ImageStream");
			_imageList.TransparentColor = System.Drawing.Color.Transparent;
			_imageList.Images.SetKeyName(0, "profile.png");
			_imageList.Images.SetKeyName(1, "channel.png");
			_imageList.Images.SetKeyName(2, "stream.png");
			// 
			// _helpProvider
			// 
			_helpProvider.HelpNamespace = Data.Default.DocumentationFile;
			// 
			// _nodeContextProfile
			// 
			_nodeContextProfile.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				_miEditProfile,
				_miAddProfile,
				_sepProfile,
				_miAddChannel});
			_nodeContextProfile.Name = "_nodeContextProfile";
			_nodeContextProfile.Size = new System.Drawing.Size(153, 98);
			// 
			// _miEditProfile
			// 
			_miEditProfile.Image = ImageResources.Edit();
			_miEditProfile.Name = "_miEditProfile";
			_miEditProfile.Size = new System.Drawing.Size(152, 22);
			_miEditProfile.Text = "Edit";
			_miEditProfile.Click += new System.EventHandler(_miEdit_Click);
			// 
			// _miAddProfile
			// 
			_miAddProfile.Image = ImageResources.DeleteProfile();
			_miAddProfile.Name = "_miAddProfile";
			_miAddProfile.Size = new System.Drawing.Size(152, 22);
			_miAddProfile.Text = "Delete";
			_miAddProfile.Click += new System.EventHandler(_miDelete_Click);
			// 
			// _sepProfile
			// 
			_sepProfile.Name = "_sepProfile";
			_sepProfile.Size = new System.Drawing.Size(149, 6);
			// 
			// _miAddChannel
			// 
			_miAddChannel.Image = ImageResources.AddChannel();
			_miAddChannel.Name = "_miAddChannel";
			_miAddChannel.Size = new System.Drawing.Size(152, 22);
			_miAddChannel.Text = "Add Media Program";
			_miAddChannel.Click += new System.EventHandler(_ChannelAddClick);
			// 
			// _nodeContextStream
			// 
			_nodeContextStream.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				_miEditStream,
				_miDeleteStream});
			_nodeContextStream.Name = "_nodeContextStream";
			_nodeContextStream.Size = new System.Drawing.Size(128, 48);
			// 
			// _miEditStream
			// 
			_miEditStream.Image = ImageResources.Edit();
			_miEditStream.Name = "_miEditStream";
			_miEditStream.Size = new System.Drawing.Size(127, 22);
			_miEditStream.Text = "Edit";
			_miEditStream.Click += new System.EventHandler(_miEdit_Click);
			// 
			// _miDeleteStream
			// 
			_miDeleteStream.Image = ImageResources.Delete();
			_miDeleteStream.Name = "_miDeleteStream";
			_miDeleteStream.Size = new System.Drawing.Size(127, 22);
			_miDeleteStream.Text = "Delete";
			_miDeleteStream.Click += new System.EventHandler(_miDelete_Click);
			// 
			// _nodeContextMedia
			// 
			_nodeContextMedia.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				_miEditMedia,
				_miDeleteMedia,
				_sepMediaEdit,
				_miAddStream,
				_sepMediaStreams,
				_miImportStreams,
				_miExportStreams});
			_nodeContextMedia.Name = "_nodeContextMedia";
			_nodeContextMedia.Size = new System.Drawing.Size(156, 126);
			// 
			// _miEditMedia
			// 
			_miEditMedia.Image = ImageResources.Edit();
			_miEditMedia.Name = "_miEditMedia";
			_miEditMedia.Size = new System.Drawing.Size(155, 22);
			_miEditMedia.Text = "Edit";
			_miEditMedia.Click += new System.EventHandler(_miEdit_Click);
			// 
			// _miDeleteMedia
			// 
			_miDeleteMedia.Image = ImageResources.Delete();
			_miDeleteMedia.Name = "_miDeleteMedia";
			_miDeleteMedia.Size = new System.Drawing.Size(155, 22);
			_miDeleteMedia.Text = "Delete";
			_miDeleteMedia.Click += new System.EventHandler(_miDelete_Click);
			// 
			// _sepMediaEdit
			// 
			_sepMediaEdit.Name = "_sepMediaEdit";
			_sepMediaEdit.Size = new System.Drawing.Size(152, 6);
			// 
			// _miAddStream
			// 
			_miAddStream.Image = ImageResources.AddStream();
			_miAddStream.Name = "_miAddStream";
			_miAddStream.Size = new System.Drawing.Size(155, 22);
			_miAddStream.Text = "Add Stream";
			_miAddStream.Click += new System.EventHandler(_StreamAddClick);
			// 
			// _sepMediaStreams
			// 
			_sepMediaStreams.Name = "_sepMediaStreams";
			_sepMediaStreams.Size = new System.Drawing.Size(152, 6);
			// 
			// _miImportStreams
			// 
			_miImportStreams.Image = ImageResources.Import();
			_miImportStreams.Name = "_miImportStreams";
			_miImportStreams.Size = new System.Drawing.Size(155, 22);
			_miImportStreams.Text = "Import Streams";
			_miImportStreams.Click += new System.EventHandler(_miExport_Click);
			// 
			// _miExportStreams
			// 
			_miExportStreams.Image = ImageResources.Export();
			_miExportStreams.Name = "_miExportStreams";
			_miExportStreams.Size = new System.Drawing.Size(155, 22);
			_miExportStreams.Text = "Export Streams";
			_miExportStreams.Click += new System.EventHandler(_miSaveServers_Click);
			// 
			// _openExportDialog
			// 
			_openExportDialog.DefaultExt = "xml";
			_openExportDialog.Filter = "XML files (*.xml)|*.xml";
			// 
			// _saveExportDialog
			// 
			_saveExportDialog.DefaultExt = "xml";
			_saveExportDialog.Filter = "XML files (*.xml)|*.xml";
			// 
			// _btnAddProfile
			// 
			_btnAddProfile.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			_btnAddProfile.Location = new System.Drawing.Point(12, 342);
			_btnAddProfile.Name = "_btnAddProfile";
			_btnAddProfile.Size = new System.Drawing.Size(108, 23);
			_btnAddProfile.TabIndex = 3;
			_btnAddProfile.Text = "Add Profile";
			_btnAddProfile.Click += new System.EventHandler(_ProfileAddClick);
			// 
			// ManageProfilesForm
			// 
			AcceptButton = _btnOk;
			AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(761, 377);
			Controls.Add(_btnAddProfile);
			Controls.Add(_treeList);
			Controls.Add(_btnOk);
			_helpProvider.SetHelpKeyword(this, "ManageProfiles.htm");
			_helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			Name = "ManageProfilesForm";
			_helpProvider.SetShowHelp(this, true);
			StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			Text = "Manage Profiles";
			FormClosed += new System.Windows.Forms.FormClosedEventHandler(_ManageProfilesForm_FormClosed);
			Load += new System.EventHandler(_Load);
			Shown += new System.EventHandler(_ManageProfilesForm_Shown);
			((System.ComponentModel.ISupportInitialize)_treeList).EndInit();
			_nodeContextProfile.ResumeLayout(false);
			_nodeContextStream.ResumeLayout(false);
			_nodeContextMedia.ResumeLayout(false);
			ResumeLayout(false);
		}

		private DevExpress.XtraEditors.SimpleButton _btnOk;
		private DevExpress.XtraTreeList.TreeList _treeList;
		private System.Windows.Forms.HelpProvider _helpProvider;
		private DevExpress.XtraTreeList.Columns.TreeListColumn _colHidden;
		private DevExpress.XtraTreeList.Columns.TreeListColumn _colItem;
		private System.Windows.Forms.ImageList _imageList;
		private System.Windows.Forms.ContextMenuStrip _nodeContextProfile;
		private System.Windows.Forms.ContextMenuStrip _nodeContextStream;
		private System.Windows.Forms.ContextMenuStrip _nodeContextMedia;
		private System.Windows.Forms.ToolStripMenuItem _miAddChannel;
		private System.Windows.Forms.ToolStripMenuItem _miDeleteStream;
		private System.Windows.Forms.ToolStripMenuItem _miEditMedia;
		private System.Windows.Forms.ToolStripMenuItem _miEditProfile;
		private System.Windows.Forms.ToolStripSeparator _sepProfile;
		private System.Windows.Forms.ToolStripMenuItem _miAddProfile;
		private System.Windows.Forms.ToolStripMenuItem _miEditStream;
		private System.Windows.Forms.ToolStripMenuItem _miDeleteMedia;
		private System.Windows.Forms.ToolStripSeparator _sepMediaEdit;
		private System.Windows.Forms.ToolStripMenuItem _miAddStream;
		private System.Windows.Forms.ToolStripSeparator _sepMediaStreams;
		private System.Windows.Forms.ToolStripMenuItem _miImportStreams;
		private System.Windows.Forms.ToolStripMenuItem _miExportStreams;
		private System.Windows.Forms.OpenFileDialog _openExportDialog;
		private System.Windows.Forms.SaveFileDialog _saveExportDialog;
		private DevExpress.XtraEditors.SimpleButton _btnAddProfile;
	}
}
