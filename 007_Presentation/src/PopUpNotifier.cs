/*
 * Starts the desktop reporting application and runs its commands, and also holds a byte keystream
 * helper, report formatting extensions and a player picker dialog. StartApplication shows a splash
 * form, extracts reference data when the folder is empty or older than a required version, and
 * creates the local database from a template if its file is missing. It then runs the main form
 * until shutdown. Queued commands pass through the base controller into OnProcessing, which runs
 * each one and then raises any callback registered for it. The player dialog keeps its lists in
 * static fields, so a selection outlives the form that made it.
 */
using BriveZo.Business;
using BriveZo.Business.Domain;
using BriveZo.Business.Domain.Base;
using BriveZo.Business.Domain.Summaries;
using BriveZo.Core.Win;
using BriveZo.Reporter.Presentation;
using BriveZo.Resources.Properties;
using Resources = BriveZo.Resources.Properties.Resources;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UI;
using log4net;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

/// <summary>
/// Acts as the startup driver and as the command processor for the base Controller, keeping its
/// state in private fields behind getter and setter pairs.
/// </summary>
internal sealed class ApplicationController : BriveZo.Core.Win.Controller
{
	private static ILog Log = LogManager.GetLogger(typeof(ApplicationController));

	private bool isAppAlreadyRunning;

	private MainForm mainForm;

	private string connectionString;

	private Database database;

	private BriveZo.Core.Win.Presentation.ISplashScreen LoadingForm;

	private bool isStarted;

	public ApplicationController()
	{
	}

	public bool IsAppAlreadyRunning()
	{
		return this.isAppAlreadyRunning;
	}

	private void SetAppAlreadyRunning(bool value)
	{
		this.isAppAlreadyRunning = value;
	}

	public MainForm GetMainForm()
	{
		return this.mainForm;
	}

	private void SetMainForm(MainForm value)
	{
		this.mainForm = value;
	}

	public string GetConnectionString()
	{
		return this.connectionString;
	}

	public void SetConnectionString(string value)
	{
		this.connectionString = value;
	}

	public Database GetDatabase()
	{
		return this.database;
	}

	public void SetDatabase(Database value)
	{
		this.database = value;
	}

	private BriveZo.Core.Win.Presentation.ISplashScreen GetLoadingForm()
	{
		return this.LoadingForm;
	}

	private void SetLoadingForm(BriveZo.Core.Win.Presentation.ISplashScreen value)
	{
		this.LoadingForm = value;
	}

	private bool IsStarted()
	{
		return this.isStarted;
	}

	private void SetStarted(bool value)
	{
		this.isStarted = value;
	}

	public void StartApplication()
	{
		// The started flag is set before any other work, so a second call returns at once even if
		// the first call threw partway through.
		if (this.IsStarted())
		{
			return;
		}
		this.SetStarted(true);
		Bitmap splashImage = BriveZo.Resources.Properties.Resources.ReporterSplash;
		SplashForm splashForm = new SplashForm();
		splashForm.SetBackgroundImage(splashImage);
		// Sizing the form to the bitmap's dimensions makes the splash image fill it exactly.
		splashForm.Width = splashImage.Width;
		splashForm.Height = splashImage.Height;
		splashForm.BackColor = Color.White;
		splashForm.Cursor = Cursors.WaitCursor;
		this.SetLoadingForm(splashForm);
		ApplicationController.Log.Info(Resources.LogApplicationStarting);
		ApplicationController.Log.Info(ResourceStrings.GetString(2007282538) + Assembly.GetExecutingAssembly().GetName().Version.ToString());
		this.PresentLoadingForm();
		// Extraction runs when the folder is missing or empty, or when its local version is lower
		// than a minimum parsed from a resource string. The empty check short-circuits, so no
		// version is read from an empty folder. The splash form is cast to IProgressNotifier, so
		// that cast throws unless it implements the interface.
		if (ApplicationController.IsReferenceDataDirectoryEmpty() || BriveZo.Business.Utilities.VersionChecker.CheckLocalReferenceDataVersion(ApplicationInfo.ReferenceDataDirectory) < new Version(ResourceStrings.GetString(2007282554)))
		{
			((Command)BriveZo.Business.Core.Commands.ExtractReferenceDataCommand.Create(ApplicationInfo.ReferenceDataDirectory)).Using(ApplicationController.Log).Using((IProgressNotifier)this.GetLoadingForm()).Execute();
		}
		// The database is built from the template only when its file is missing, and an existing
		// file is left untouched.
		if (!File.Exists(ApplicationInfo.DataDirectory + ResourceStrings.GetString(2007282518)))
		{
			BriveZo.Core.Win.ICommand createDatabaseCommand = BriveZo.Business.Core.Commands.CreateLocalDatabaseFromTemplateCommand.Create(ApplicationInfo.DataDirectory + ResourceStrings.GetString(2007282518));
			createDatabaseCommand.Execute();
		}
		ApplicationController.Log.Info(Resources.LogApplicationStarted);
		// MainForm is built before the splash closes, so the splash stays on screen while it is
		// constructed.
		this.SetMainForm(new MainForm());
		this.HideLoadingForm();
		// Application.Run blocks until the main form closes, so StartApplication returns only at
		// shutdown.
		System.Windows.Forms.Application.Run(this.GetMainForm());
	}

	public void EnqueueCommand(BriveZo.Core.Win.ICommand command)
	{
		base.EnqueueOrProcess(command);
	}

	public void EnqueueCommandWithCallback(BriveZo.Core.Win.ICommand command, EventHandler<BriveZo.Core.Win.CommandCompletedEventArgs<BriveZo.Core.Win.ICommand>> callback)
	{
		// The callback goes to the base class, and OnProcessing later finds it in Callbacks, keyed
		// by the command instance.
		base.EnqueueOrProcess(command, callback);
	}

	protected override void OnExceptionEncountered(BriveZo.Core.Win.ICommand command, Exception e)
	{
		// Command exceptions are logged here and not rethrown.
		ApplicationController.Log.Error(string.Format("Exception encountered while processing command {0}.", command), e);
	}

	protected override void OnIdle()
	{
	}

	protected override void OnProcessing(BriveZo.Core.Win.ICommand command)
	{
		if (command != null)
		{
			EventHandler<BriveZo.Core.Win.CommandCompletedEventArgs<BriveZo.Core.Win.ICommand>> eventHandler = null;
			// A command with no registered callback is processed with a null handler.
			if (base.Callbacks.ContainsKey(command))
			{
				eventHandler = base.Callbacks[command];
			}
			this.OnProcessing(command, eventHandler);
		}
	}

	protected override void OnProcessing(BriveZo.Core.Win.ICommand command, EventHandler<BriveZo.Core.Win.CommandCompletedEventArgs<BriveZo.Core.Win.ICommand>> finishedProcessingCallback)
	{
		if (command == null)
		{
			return;
		}
		// The callback fires only after Execute returns normally, so a command that throws never
		// raises it.
		command.Execute();
		if (finishedProcessingCallback != null)
		{
			finishedProcessingCallback(this, new BriveZo.Core.Win.CommandCompletedEventArgs<BriveZo.Core.Win.ICommand>(command));
		}
	}

	private void PresentLoadingForm()
	{
		if (this.GetLoadingForm() != null)
		{
			this.GetLoadingForm().Show();
			this.GetLoadingForm().DisplayMessage(Resources.LogApplicationStarting);
		}
	}

	private void HideLoadingForm()
	{
		if (this.GetLoadingForm() != null)
		{
			// The started message is shown just before the splash is closed and disposed.
			this.GetLoadingForm().DisplayMessage(Resources.LogApplicationStarted);
			this.GetLoadingForm().Close();
			this.GetLoadingForm().Dispose();
		}
	}

	private BriveZo.Core.Win.ICommand InitializeDatabaseCommand()
	{
		Database database = this.GetDatabase();
		// Reads the database and connection string from their setters, so both must be assigned
		// before this command is built. When the command completes, OnDatabaseInitialized hides
		// the splash.
		Command command = BriveZo.Business.Core.Commands.InitializeDatabaseCommand.Create(database, this.GetConnectionString(), true, ApplicationInfo.ReferencePlayersDataDirectory, ApplicationInfo.ReferenceLocationsDataDirectory).Using(ApplicationController.Log);
		return command.Using(this.GetLoadingForm()).WithCompletionHandler(new Action<BriveZo.Core.Win.ICommand>(this.OnDatabaseInitialized));
	}

	private static bool IsReferenceDataDirectoryEmpty()
	{
		if (!Directory.Exists(ApplicationInfo.ReferenceDataDirectory))
		{
			return true;
		}
		// GetUpperBound(0) is -1 for a zero-length array, so this is true only when the folder has
		// no files and no subfolders. One file makes it false.
		return Directory.GetFiles(ApplicationInfo.ReferenceDataDirectory).GetUpperBound(0) == -1 && Directory.GetDirectories(ApplicationInfo.ReferenceDataDirectory).GetUpperBound(0) == -1;
	}

	private bool HasProfiles()
	{
		IList<Profile> profiles = DomainObject<Profile>.GetAll();

		// A null list and an empty list both count as having no profiles.
		return profiles != null && profiles.Count != 0;
	}

	protected override void DisposeUnManagedResources()
	{
		base.DisposeUnManagedResources();
		// Base resources are released first, then those of the session manager.
		NHibernateSessionManager.DisposeUnManagedResources();
	}

	private void OnDatabaseInitialized(BriveZo.Core.Win.ICommand sender)
	{
		this.HideLoadingForm();
	}
}

internal static class ByteMixer
{
	/// <summary>
	/// Changes the second array in place and returns that same array, while the first array must
	/// have at least three bytes. The seed comes from coded[0] and coded[2], plus a byte mixed from
	/// the length and coded[1].
	/// </summary>
	public static byte[] ApplyKeyStream(byte[] coded, byte[] encoded)
	{
		byte num = coded[1];
		int length = (int)encoded.Length;
		byte num2 = (byte)((length + 11) ^ (num + 7));
		uint num3 = (uint)(coded[0] | coded[2] << 8) + (uint)num2 * 8u;
		ushort num4 = 0;
		for (int i = 0; i < length; i++)
		{
			// At each even index the 32-bit state takes one unchecked step that wraps on overflow,
			// and its upper 16 bits become the stream. The even byte uses the low half and the
			// next odd byte uses the high half, so 0x1234 gives 0x34 and then 0x12.
			if ((i & 1) == 0)
			{
				num3 = num3 * 214013u + 2531011u;
				num4 = (ushort)(num3 >> 16);
			}
			byte b = (byte)num4;
			num4 = (ushort)((int)(num4 >> 8));
			byte b2 = encoded[i];
			// Each byte is XORed with coded[1], with the previous input byte plus 3 (wrapping, so
			// 254 gives 1), and with the stream byte. num2 then keeps the unaltered input byte, so
			// each output depends on the byte before it.
			encoded[i] = (byte)((int)b2 ^ (int)num ^ (int)((byte)((int)num2 + 3)) ^ (int)b);
			num2 = b2;
		}
		return encoded;
	}
}

internal static class ReportFormatExtensions
{
	public static void ApplyDateAxisFormat(this XRChart chart, ReportFilters reportFilter, HistoryEnums Dateline)
	{
		Validator.ArgumentNotNull(chart, "chart");
		Validator.ArgumentNotNull(reportFilter, "reportFilter");
		// Throws InvalidCastException unless the chart's diagram is an XYDiagram.
		XYDiagram diagram = (XYDiagram)chart.Diagram;
		diagram.AxisX.DateTimeGridAlignment = HistoryExtensions.GetChartUnit(Dateline, reportFilter);
		diagram.AxisX.DateTimeGridAlignment = HistoryExtensions.GetChartUnit(Dateline, reportFilter);
		diagram.AxisX.DateTimeOptions.Format = DateTimeFormat.Custom;
		diagram.AxisX.DateTimeOptions.FormatString = HistoryExtensions.GetPrecisionLabel(Dateline, reportFilter);
	}

	public static void ApplyLabelFormat(this XRLabel label, ReportFilters reportFilter, HistoryEnums HistortyTypes)
	{
		Validator.ArgumentNotNull(reportFilter, "reportFilter");
		// A null label or a label with no bindings is skipped, and only the first binding's format
		// string is replaced.
		if (label != null && label.DataBindings.Count > 0)
		{
			label.DataBindings[0].FormatString = HistoryExtensions.GetPrecisionName(HistortyTypes, reportFilter);
		}
	}
}

public sealed class PlayerSelectionForm : XtraForm
{
	private IContainer components;

	private SimpleButton buttonCancel;

	private SimpleButton buttonSave;

	private GridControl gridNumbersControl;

	private GridView gridViewPlayerName;

	private System.Windows.Forms.BindingSource bindingSource;

	private GridColumn STSId;

	private GridColumn character;

	private GridColumn AnnouncePlayerName;

	private SimpleButton buttonAboutPlayersData;

	/// <summary>
	/// Both lists are static and shared by every instance, and GetSelectedPlayers hands out this
	/// same list object.
	/// </summary>
	private static IList<Player> tempPlayers = new List<Player>();

	private static IList<Player> allPlayers = new List<Player>();

	public PlayerSelectionForm()
	{
		this.InitializeComponent();
	}

	public static IList<Player> GetSelectedPlayers()
	{
		return PlayerSelectionForm.tempPlayers;
	}

	protected override void Dispose(bool disposing)
	{
		// Runs once, disposing the components only when disposing is true and the container
		// exists.
		while (true)
		{
			if (!disposing || this.components == null)
			{
				break;
			}
			this.components.Dispose();
			break;
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		this.components = new Container();
		this.buttonCancel = new SimpleButton();
		this.buttonSave = new SimpleButton();
		this.gridNumbersControl = new GridControl();
		this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
		this.gridViewPlayerName = new GridView();
		this.STSId = new GridColumn();
		this.character = new GridColumn();
		this.AnnouncePlayerName = new GridColumn();
		this.buttonAboutPlayersData = new SimpleButton();
		((ISupportInitialize)this.gridNumbersControl).BeginInit();
		((ISupportInitialize)this.bindingSource).BeginInit();
		((ISupportInitialize)this.gridViewPlayerName).BeginInit();
		base.SuspendLayout();
		this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.buttonCancel.Location = new Point(487, 335);
		this.buttonCancel.Name = "buttonCancel";
		this.buttonCancel.Size = new System.Drawing.Size(75, 23);
		this.buttonCancel.TabIndex = 2;
		this.buttonCancel.Text = "&Cancel";
		this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
		this.buttonSave.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.buttonSave.Location = new Point(568, 335);
		this.buttonSave.Name = "buttonSave";
		this.buttonSave.Size = new System.Drawing.Size(75, 23);
		this.buttonSave.TabIndex = 3;
		this.buttonSave.Text = "&Save";
		this.buttonSave.Click += new EventHandler(this.buttonSave_Click);
		this.gridNumbersControl.DataSource = this.bindingSource;
		this.gridNumbersControl.Dock = DockStyle.Top;
		this.gridNumbersControl.Location = new Point(0, 0);
		this.gridNumbersControl.MainView = this.gridViewPlayerName;
		this.gridNumbersControl.Name = "gridNumbersControl";
		this.gridNumbersControl.Size = new System.Drawing.Size(649, 329);
		this.gridNumbersControl.TabIndex = 0;
		DevExpress.XtraGrid.Repository.ViewRepositoryCollection viewCollection = this.gridNumbersControl.ViewCollection;
		BaseView[] objArray = new BaseView[] { this.gridViewPlayerName };
		viewCollection.AddRange(objArray);
		this.bindingSource.DataSource = typeof(Player);

		GridColumnCollection columns = this.gridViewPlayerName.Columns;
		GridColumn[] aNNOUNCEPLAYERNAME = new GridColumn[] { this.STSId, this.character, this.AnnouncePlayerName };

		columns.AddRange(aNNOUNCEPLAYERNAME);
		this.gridViewPlayerName.GridControl = this.gridNumbersControl;
		this.gridViewPlayerName.Name = "gridView1";
		this.gridViewPlayerName.OptionsBehavior.Editable = false;
		this.gridViewPlayerName.OptionsBehavior.ReadOnly = true;
		this.gridViewPlayerName.OptionsSelection.MultiSelect = true;
		this.gridViewPlayerName.OptionsView.ShowGroupPanel = false;
		this.STSId.FieldName = "STSId";
		this.STSId.Name = "STSId";
		this.STSId.Visible = true;
		this.STSId.VisibleIndex = 0;
		this.STSId.Width = 217;
		this.character.FieldName = ResourceStrings.GetString(2007272895);
		this.character.Name = ResourceStrings.GetString(2007283085);
		this.character.Visible = true;
		this.character.VisibleIndex = 1;
		this.character.Width = 117;
		this.AnnouncePlayerName.FieldName = "Name";
		this.AnnouncePlayerName.Name = "Name";
		this.AnnouncePlayerName.Visible = true;
		this.AnnouncePlayerName.VisibleIndex = 2;
		this.AnnouncePlayerName.Width = 282;
		this.buttonAboutPlayersData.Location = new Point(383, 336);
		this.buttonAboutPlayersData.Name = "buttonAboutPlayersData";
		this.buttonAboutPlayersData.Size = new System.Drawing.Size(98, 23);
		this.buttonAboutPlayersData.TabIndex = 1;
		this.buttonAboutPlayersData.Text = "About our database";
		this.buttonAboutPlayersData.Click += new EventHandler(this.buttonAboutPlayersData_Click);
		base.AcceptButton = this.buttonSave;
		base.AutoScaleDimensions = new SizeF(6f, 13f);
		base.AutoScaleMode = AutoScaleMode.Font;
		this.AutoSize = true;
		base.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		base.CancelButton = this.buttonCancel;
		base.ClientSize = new System.Drawing.Size(649, 361);
		base.Controls.Add(this.buttonAboutPlayersData);
		base.Controls.Add(this.buttonCancel);
		base.Controls.Add(this.buttonSave);
		base.Controls.Add(this.gridNumbersControl);
		base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
		base.MaximizeBox = false;
		base.Name = "PlayerSearchForm";
		base.ShowIcon = false;
		base.StartPosition = FormStartPosition.CenterParent;
		this.Text = "Player search results";
		base.TopMost = true;
		this.Load += new EventHandler((object sender, EventArgs e) => this.PlayerSelectionForm_Load());
		((ISupportInitialize)this.gridNumbersControl).EndInit();
		((ISupportInitialize)this.bindingSource).EndInit();
		((ISupportInitialize)this.gridViewPlayerName).EndInit();
		base.ResumeLayout(false);
	}

	private void PlayerSelectionForm_Load()
	{
		// With no earlier selection, every player is loaded and bound to the grid.
		if (PlayerSelectionForm.tempPlayers.Count <= 0)
		{
			PlayerSelectionForm.allPlayers = DomainObject<Player>.GetAll();
			this.bindingSource.DataSource = PlayerSelectionForm.allPlayers;
			this.gridNumbersControl.DataSource = PlayerSelectionForm.allPlayers;
		}
		else
		{
			// players is the same list object as allPlayers, so earlier picks are removed from the
			// shared list and drop out of the grid. Removal uses the equality defined for Player.
			IList<Player> players = PlayerSelectionForm.allPlayers;
			IEnumerator<Player> enumerator = PlayerSelectionForm.tempPlayers.GetEnumerator();

			try
			{
				while (enumerator.MoveNext())
				{
					Player player = enumerator.Current;

					players.Remove(player);
				}
			}
			finally
			{
				if (enumerator != null)
				{
					enumerator.Dispose();
				}
			}

			PlayerSelectionForm.allPlayers = players;
			this.gridNumbersControl.DataSource = PlayerSelectionForm.allPlayers;
		}
	}

	private void buttonAboutPlayersData_Click(object sender, EventArgs e)
	{
		// Reloads the full player list, so players removed on load are offered again.
		PlayerSelectionForm.allPlayers = DomainObject<Player>.GetAll();
		this.bindingSource.DataSource = PlayerSelectionForm.allPlayers;
		this.gridNumbersControl.DataSource = PlayerSelectionForm.allPlayers;
	}

	private void buttonCancel_Click(object sender, EventArgs e)
	{
		base.Close();
	}

	private void buttonSave_Click(object sender, EventArgs e)
	{
		int[] selectedRows = this.gridViewPlayerName.GetSelectedRows();
		// The earlier selection is cleared first, so Save replaces it rather than adding to it.
		// Cancel leaves the list unchanged.
		PlayerSelectionForm.tempPlayers.Clear();

		foreach (int handle in selectedRows)
		{
			// Row handles from GetSelectedRows are turned back into Player objects through the
			// view.
			PlayerSelectionForm.tempPlayers.Add(this.gridViewPlayerName.GetRow(handle) as Player);
		}
		base.Close();
	}
}
