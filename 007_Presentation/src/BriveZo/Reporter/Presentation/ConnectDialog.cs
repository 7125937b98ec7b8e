/*
 * Shows a dialog for picking a data source and connecting to it. The list is built from a default
 * entry, added only while the local BriveZoBroadbandService is running, plus the connection
 * strings saved in settings. Users can add or delete entries; every change rewrites the saved
 * list, leaving out Broadband entries. Connect copies the selected entry's database and connection
 * string into fields, then runs an initialization command on a background worker. On success the
 * completion handler records the entry as LastServer and closes the dialog with OK.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Resources;
using System.ServiceProcess;
using System.Windows.Forms;

using BriveZo.Business.Core.Commands;
using BriveZo.Business.Domain;
using BriveZo.Core.Win;
using BriveZo.Core.Win.Licensing;
using BriveZo.Reporter.Properties;
using DevExpress.XtraEditors;

namespace BriveZo.Reporter.Presentation {
	/// <summary>
	/// Passed to the initialization command through Using(this), so the command can reach
	/// DisplayProgress and DisplayMessage as notifier callbacks.
	/// </summary>
	public class ConnectDialog : XtraForm, IProgressNotifier, ITextualMessageNotifier {
		#region Fields
		
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button _connect;
		private System.Windows.Forms.Button _newSource;
		private System.Windows.Forms.ListView _sources;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private System.Windows.Forms.ImageList _imageList;
		private System.Windows.Forms.ContextMenuStrip _ctxDeleteSource;
		private System.Windows.Forms.ToolStripMenuItem _mnuDeleteSource;
		private System.ComponentModel.BackgroundWorker _workerConnection;
		private DevExpress.XtraEditors.LabelControl _lblMessage;
		private static log4net.ILog _log = log4net.LogManager.GetLogger(typeof(ConnectDialog));
		private Database _database;
		private string _connectionString;
		private IList<BriveZoConnection> _connections;
        /// <summary>
        /// Set on the worker thread when the command succeeds, and read on the UI thread after the
        /// worker completes.
        /// </summary>
        private bool _newConnection;

		#endregion Fields

		#region Ctor / Dtor

		public ConnectDialog() {
			InitializeComponent();
			// The list must exist before the optional default entry and the saved entries are
			// appended to it.
			this.Connections = new List<BriveZoConnection>();

			// only add broadband from localhost if broadband service is present (assume it is installed/enabled 
			// if running)
			if (HasBroadbandService()) {
				// The default entry comes from a resource string, not from settings, so
				// SaveConnections must leave it out.
				this.Connections.Add(BriveZoConnection.FromString(Strings.Get("Connection.DefaultConnection")));
			}

			// Connections is null in settings until something has been saved, so a first run
			// starts with at most the default entry.
			if(Properties.Settings.Default.Connections != null)  {
				foreach(string configString in Properties.Settings.Default.Connections)  {
					this.Connections.Add(BriveZoConnection.FromString(configString));
				}
			}
			PopulateConnections();
		}

		#endregion Ctor / Dtor

		#region dispose

		/// <summary>
		/// The components container owns the context menu and image list, so disposing it releases
		/// them too.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing && (components != null) ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region InitializeComponent

		/// <summary>
		/// The New Data Source handler stops at an upgrade message on the two reporting editions
		/// and calls SaveConnections even when the dialog is cancelled. The Shown handler offers to
		/// open New Data Source when the list is empty.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConnectDialog));
			this._connect = new System.Windows.Forms.Button();
			this._newSource = new System.Windows.Forms.Button();
			this._sources = new System.Windows.Forms.ListView();
			this._ctxDeleteSource = new System.Windows.Forms.ContextMenuStrip(this.components);
			this._mnuDeleteSource = new System.Windows.Forms.ToolStripMenuItem();
			this._imageList = new System.Windows.Forms.ImageList(this.components);
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this._workerConnection = new System.ComponentModel.BackgroundWorker();
			this._lblMessage = new DevExpress.XtraEditors.LabelControl();
			this._ctxDeleteSource.SuspendLayout();
			this.SuspendLayout();
			// 
			// _connect
			// 
			this._connect.Location = new System.Drawing.Point(401, 217);
			this._connect.Name = "_connect";
			this._connect.Size = new System.Drawing.Size(93, 23);
			this._connect.TabIndex = 2;
			this._connect.Text = "Connect";
			this._connect.UseVisualStyleBackColor = true;
			this._connect.Click += new System.EventHandler(this.OnConnect);
			// 
			// _newSource
			// 
			this._newSource.Location = new System.Drawing.Point(12, 217);
			this._newSource.Name = "_newSource";
			this._newSource.Size = new System.Drawing.Size(142, 23);
			this._newSource.TabIndex = 6;
			this._newSource.Text = "New Data Source";
			this._newSource.UseVisualStyleBackColor = true;
			this._newSource.Click += delegate(object sender, EventArgs e) {
										 if (Program.GetLicenseInfo2().Edition == ProductEdition.RemoteReporting || Program.GetLicenseInfo2().Edition == ProductEdition.LocalReporting) {
										 	DialogResult result = XtraMessageBox.Show(Strings.Get("Connection.LimitedEditionUpgradeMsg"), Strings.Get("Connection.LimitedEditionUpgradeHdr"));
											return;
										 }
										
										 ConnectionDialog dlg = new ConnectionDialog();
                                         DialogResult result2 = dlg.ShowDialog();
                                         if (result2 == DialogResult.OK)  {
                                             this.Connections.Add(dlg.GetConnection());
											 this.PopulateConnections();
										 }
                                         this.SaveConnections();
										 return;
                                       };
			// 
			// _sources
			// 
			this._sources.ContextMenuStrip = this._ctxDeleteSource;
			this._sources.LargeImageList = this._imageList;
			this._sources.Location = new System.Drawing.Point(12, 35);
			this._sources.MultiSelect = false;
			this._sources.Name = "_sources";
			this._sources.Size = new System.Drawing.Size(482, 176);
			this._sources.SmallImageList = this._imageList;
			this._sources.TabIndex = 9;
			this._sources.UseCompatibleStateImageBehavior = false;
			this._sources.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnSourcesMouseDoubleClick);
			// 
			// _ctxDeleteSource
			// 
			this._ctxDeleteSource.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._mnuDeleteSource});
			this._ctxDeleteSource.Name = "_ctxDeleteSource";
			this._ctxDeleteSource.Size = new System.Drawing.Size(108, 26);
			// 
			// _mnuDeleteSource
			// 
			this._mnuDeleteSource.Image = ((System.Drawing.Image)(ImageResources.GetBitmap09()));
			this._mnuDeleteSource.Name = "_mnuDeleteSource";
			this._mnuDeleteSource.Size = new System.Drawing.Size(107, 22);
			this._mnuDeleteSource.Text = "Delete";
			this._mnuDeleteSource.Click += new System.EventHandler(this.OnDeleteSource);
			// 
			// _imageList
			// 
			this._imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("_imageList.ImageStream")));
			this._imageList.TransparentColor = System.Drawing.Color.Transparent;
			this._imageList.Images.SetKeyName(0, "navigate_close.png");
			this._imageList.Images.SetKeyName(1, "Wizard_Cylinder32x32.png");
			this._imageList.Images.SetKeyName(2, "SQLSetup_32x32.png");
			// 
			// labelControl1
			// 
			this.labelControl1.Location = new System.Drawing.Point(12, 12);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(130, 13);
			this.labelControl1.TabIndex = 10;
			this.labelControl1.Text = "Select the data source:";
			// 
			// _workerConnection
			// 
			this._workerConnection.WorkerSupportsCancellation = true;
			this._workerConnection.DoWork += new System.ComponentModel.DoWorkEventHandler(this.OnConnectDoWork);
			this._workerConnection.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.OnConnectRunWorkerCompleted);
			// 
			// _lblMessage
			// 
			this._lblMessage.Location = new System.Drawing.Point(160, 222);
			this._lblMessage.Name = "_lblMessage";
			this._lblMessage.Size = new System.Drawing.Size(0, 13);
			this._lblMessage.TabIndex = 11;
			// 
			// ConnectDialog
			// 
			this.AcceptButton = this._connect;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(507, 254);
			this.Controls.Add(this._lblMessage);
			this.Controls.Add(this.labelControl1);
			this.Controls.Add(this._sources);
			this.Controls.Add(this._newSource);
			this.Controls.Add(this._connect);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "ConnectDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Connect";
			this.Shown += delegate(object sender, EventArgs e) {
							  if (this.Connections.Count == 0 && DialogResult.Yes == XtraMessageBox.Show(Strings.Get("Connection.FirstTimeMessage"), Strings.Get("Connection.FirstTimeMsgHeader"), MessageBoxButtons.YesNo, MessageBoxIcon.Hand))  {
							  		this._newSource.PerformClick();
							  }
						  };
			this._ctxDeleteSource.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		
		#region Properties
		#region Database

		/// <summary>
		/// Filled from the selection on the UI thread before the worker starts, so the worker reads
		/// this field instead of the list view.
		/// </summary>
		private Database Database {
			get { return this._database; }
			set { this._database = value; }
		}

		#endregion Database

		#region ConnectionString

		private string ConnectionString {
			get { return this._connectionString; }
			set { this._connectionString = value; }
		}

		#endregion ConnectionString

		#region Connections

		private IList<BriveZoConnection> Connections {
			get { return this._connections; }
			set { this._connections = value; }
		}

		#endregion Connections

		#region NewConnection

		public bool NewConnection {
			get { return this._newConnection; }
			set { this._newConnection = value; }
		}

		#endregion NewConnection

		#endregion Properties

		#region Private
		
		#region HasBroadbandService
		
		/// <summary>
		/// Scans every installed service and returns true only for a running service with the exact
		/// name. Any exception is logged and yields false, so the dialog still opens.
		/// </summary>
		private bool HasBroadbandService() {
			try {
				ServiceController[] services = ServiceController.GetServices();
				foreach(ServiceController service in services) {
					if(service.ServiceName == "BriveZoBroadbandService" && service.Status == ServiceControllerStatus.Running) {
						return true;
					}
				}
				return false;
			}
			catch(Exception exc) {
				_log.Error(exc.Message, exc);
				return false;
			}
		}


		#endregion HasBroadbandService

		#region PopulateConnections
 
		/// <summary>
		/// Rebuilds the list view from Connections in list order, so a removed or added entry shows
		/// correctly.
		/// </summary>
		private void PopulateConnections() {
			_sources.BeginUpdate();
			_sources.Items.Clear();

			string lastConnection = Properties.Settings.Default.LastServer;

			foreach(BriveZoConnection connection in this.Connections) {
				ListViewItem item = new ListViewItem();
				item.Text = connection.Name;
				item.Tag = connection;
				// For example, a Broadband entry gets image 0 and any other entry gets image 1.
				item.ImageIndex = (connection.Database == Database.Broadband ? 0 : 1);
				// Entries match the last server by comparing config strings, not object
				// references.
				if(lastConnection == connection.ToConfigString()) {
					item.Selected = true;
				}
				_sources.Items.Add(item);
			}
			_sources.EndUpdate();
			_sources.Select();
		}

		#endregion PopuplateConnections

		#region OnConnect
		
		/// <summary>
		/// Both buttons are disabled here and stay disabled until OnConnectRunWorkerCompleted, so
		/// RunWorkerAsync is not started while the worker is busy.
		/// </summary>
		private void OnConnect(object sender, EventArgs e) {
			if (_sources.SelectedItems.Count == 0) {
				DialogResult result = XtraMessageBox.Show(this.LookAndFeel, Strings.Get("Connection.SelectSourceMsg"), Strings.Get("Connection.SelectSourceHdr"));
				return;
			}
			BriveZoConnection connectionSettings = (BriveZoConnection)_sources.SelectedItems[0].Tag;
			this.Database = connectionSettings.Database;
			this.ConnectionString = connectionSettings.ConnectionString;

			_connect.Text = Strings.Get("Progess.Connecting");
			_connect.Enabled = _newSource.Enabled = false;

			// Kick of a process of loading data from our brivezo server
			this._workerConnection.RunWorkerAsync();
		}

		#endregion OnConnect

		#region SaveConnections

		private void SaveConnections() {
			// Replacing the whole collection drops every deleted entry before the remaining ones
			// are written back.
			Properties.Settings.Default.Connections = new StringCollection();
			foreach(BriveZoConnection connection in this.Connections) {
				// broadband connection is hardcoded and not read/written from config file
				if (connection.Database != Database.Broadband) {
					Properties.Settings.Default.Connections.Add(connection.ToConfigString());
				}
			}
			Properties.Settings.Default.Save();
		}
		#endregion SaveConnections
		
		#region OnDeleteSource
		
		private void OnDeleteSource(object sender, EventArgs e) {
			if (_sources.SelectedItems.Count > 0) {
				BriveZoConnection connection = (BriveZoConnection)_sources.SelectedItems[0].Tag;
				// Removes the exact object stored in the item's Tag. A deleted Broadband entry
				// comes back on the next open if the service is running.
				this.Connections.Remove(connection);
				PopulateConnections();

				SaveConnections();
			}
		}
		
		#endregion OnDeleteSource

		#region OnConnectDoWork
		
		/// <summary>
		/// Runs on the worker thread. Failures clear the label with BeginInvoke and then show a
		/// message box with Invoke, which blocks the worker until the box is dismissed.
		/// </summary>
		private void OnConnectDoWork(object s, DoWorkEventArgs e) {
			ICommand cmd;
			MethodInvoker invoker = null;
			MethodInvoker invoker2 = null;
			
			try {
				Database database = this.Database;
				
				string connectionString = this.ConnectionString;
				cmd = InitializeDatabaseCommand.Create(database, connectionString, true, ApplicationInfo.ReferencePlayersDataDirectory, ApplicationInfo.ReferenceLocationsDataDirectory).Using(this).Using(_log);

				ICommandResult result = cmd.Execute();
				// Only a result without an error counts as connected. Otherwise the command's
				// Error is logged and shown.
				if(result.HasError == false) {
					this.NewConnection = true;
				}
				else {
					_lblMessage.BeginInvoke( (invoker == null ? (invoker = delegate { _lblMessage.Text = string.Empty; }) : invoker) );
					_log.Error(Strings.Get("Connection.ErrorMsgHdr"), cmd.Error);
					this.Invoke(new MethodInvoker(delegate { XtraMessageBox.Show(this.LookAndFeel, Strings.Get("Connection.ErrorMsgOne")+cmd.Error.Message, Strings.Get("Connection.ErrorMsgHdr")); }));
				}
			}
			catch(Exception exc) {
					_lblMessage.BeginInvoke( (invoker2 == null ? (invoker2 = new MethodInvoker(SetMessageEmpty)) : invoker2) );
					_log.Error(Strings.Get("Connection.ErrorMsgHdr"), exc);
					this.Invoke(new MethodInvoker(delegate { XtraMessageBox.Show(this.LookAndFeel, Strings.Get("Connection.ErrorMsgOne")+exc.Message, Strings.Get("Connection.ErrorMsgHdr")); }));
				
			}
		}
		#endregion OnConnectDoWork

		#region OnConnectRunWorkerCompleted

		/// <summary>
		/// Runs on the UI thread once DoWork returns, whether it succeeded or not.
		/// </summary>
		private void OnConnectRunWorkerCompleted(object s, RunWorkerCompletedEventArgs e) {
			_connect.Text = "Connect";
			this._connect.Enabled = this._newSource.Enabled = true;
			
			// The selection is checked again because the handler reads it to set LastServer.
			if(this.NewConnection && _sources.SelectedItems.Count > 0) {
				Properties.Settings.Default.LastServer = ((BriveZoConnection)_sources.SelectedItems[0].Tag).ToConfigString();
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
		}

		#endregion OnConnectRunWorkerCompleted

		#region Delegates

		#region DisplayProgress

		/// <summary>
		/// Progress values are ignored; only text messages are shown.
		/// </summary>
		public void DisplayProgress(int value) {
			// do nothing
		}
		#endregion DisplayProgress

		#region DisplayMessage

		/// <summary>
		/// BeginInvoke lets a caller on the worker thread post the text to the label without
		/// waiting for the UI thread.
		/// </summary>
		public void DisplayMessage(string message) {
			this._lblMessage.BeginInvoke(new MethodInvoker(
																			delegate {
																				this._lblMessage.Text = message;
																			}
																		  ));
		}

		#endregion DisplayMessage

		#region OnSourcesDoubleClick
		/// <summary>
		/// A double-click acts like Connect, but only when an item is selected.
		/// </summary>
		private void OnSourcesMouseDoubleClick(object sender, MouseEventArgs e) {
			if (_sources.SelectedItems.Count > 0) {
				this._connect.PerformClick();
			}
		}

		#endregion OnSourcesDoubleClick

		#region SetMessageEmpty

		/// <summary>
		/// Used as the invoker that clears the label in the exception path of OnConnectDoWork.
		/// </summary>
		private void SetMessageEmpty() {
			this._lblMessage.Text = string.Empty;
		}

		#endregion SetMessageEmpty

		#endregion Delegates
		
		#endregion Private

	}
}
