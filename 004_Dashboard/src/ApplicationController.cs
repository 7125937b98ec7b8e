/*
 * Starts the dashboard once and keeps control until the main window closes. It shows a splash
 * screen and extracts reference data when the folder is missing, empty or older than a fixed
 * version. It creates the local database file from a template if that file is absent, resolves the
 * main form, closes the splash screen and runs the Windows Forms message loop. Commands passed to
 * EnqueueCommand go to the base controller, and OnProcessing runs each one on the calling thread
 * and then calls any callback stored for it. Splash, Logger and Log may be null, and the helpers
 * skip their work when they are.
 */
using System.Windows.Forms;
using BriveZo.Business;
using BriveZo.Business.Core.Commands;
using BriveZo.Business.Domain;
using BriveZo.Business.Utilities;
using BriveZo.Business.Domain.Base;
using BriveZo.Core.Win;
using BriveZo.Core.Win.Presentation;
using BriveZo.Dashboard.Presentation;
using log4net;
using Ninject.Core;
using System;
using BriveZo.Core.Win.Logging;
using Properties = BriveZo.Resources.Properties;
using System.IO;
using System.Collections.Generic;

internal sealed class ApplicationController : Controller
{
	#region Fields

	/// <summary>
	/// This static logger does not depend on injection, so the started message is still logged when
	/// Logger or Log was never set.
	/// </summary>
	private static readonly ILog ClassLog = LogManager.GetLogger( typeof( ApplicationController ) );

	/// <summary>
	/// Ninject fills this by property injection; LogMessage does nothing while this or Log is null.
	/// </summary>
	[Inject]
	public ILogger Logger { get; set; }

	[Inject]
	public ILog Log { get; set; }

	private bool _isInitialized;

	public bool IsInitialized()
	{
		return _isInitialized;
	}

	private void SetInitialized( bool value )
	{
		_isInitialized = value;
	}

	#endregion

	#region Main method

	private MainForm _mainForm;

	public MainForm GetMainForm()
	{
		return _mainForm;
	}

	private void SetMainForm( MainForm value )
	{
		_mainForm = value;
	}

	private string _databaseName;

	public string GetDatabaseName()
	{
		return _databaseName;
	}

	public void SetDatabaseName( string value )
	{
		_databaseName = value;
	}

	private Database _database;

	public Database GetDatabase()
	{
		return _database;
	}

	public void SetDatabase( Database value )
	{
		_database = value;
	}

	private ISplashScreen _splash;

	private ISplashScreen Splash
	{
		get { return _splash; }
		set { _splash = value; }
	}

	/// <summary>
	/// A second call to StartApplication returns at once, so it never shows another splash screen
	/// or starts a second message loop.
	/// </summary>
	private bool HasStarted { get; set; }

	public void StartApplication()
	{
		if ( HasStarted )
		{
			return;
		}

		HasStarted = true;
		Splash = AppModuleFactory.GetInstance().Get<ISplashScreen>();

		// Setup the initial splash screen commands and then launch into the main presentation.
		LogMessage( Properties.Resources.LogApplicationStarting );
		LogMessage( "Version = " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version );

		DisplayInitialSplashScreen();

		// The || short-circuits, so the version is only read when the directory exists and has
		// content. A missing or empty directory, or a local version below 1.4.1801.2, leads to
		// extraction.
		if ( CanExtractReferenceData() || VersionChecker.CheckLocalReferenceDataVersion( ApplicationInfo.ReferenceDataDirectory ) < new Version( "1.4.1801.2" ) )
		{
			// extract the reference data if needed.
			// Install reference data
			( ExtractReferenceDataCommand.Create( ApplicationInfo.ReferenceDataDirectory )
				.Using( Logger ) )
				.Using( Log )
				.Using( Splash )
				.Execute();
		}

		if ( !File.Exists( Path.Combine( ApplicationInfo.DataDirectory, @"BriveZo.s3db" ) ) )
		{
			var createLocalDatabase = CreateLocalDatabaseFromTemplateCommand.Create( Path.Combine( ApplicationInfo.DataDirectory, @"BriveZo.s3db" ) );

			createLocalDatabase.Execute();
		}

		ClassLog.Info( Properties.Resources.LogApplicationStarted );

		// The database is initialised before the main form, whose layout and worker read the
		// profiles from it; the command's completion handler closes the splash screen, which has
		// to be closed before Application.Run, because that call blocks until the main form closes.
		EnqueueCommand( OnMainFormLoaded() );

		// The main form is resolved only after the reference data and the database are in place.
		SetMainForm( AppModuleFactory.GetInstance().Get<MainForm>() );

		System.Windows.Forms.Application.Run( GetMainForm() );
	}

	#endregion

	#region Command enqueuing

	public void EnqueueCommand( ICommand command )
	{
		EnqueueOrProcess( command );
	}

	public void EnqueueCommand( ICommand command, EventHandler< CommandCompletedEventArgs< ICommand > > callback )
	{
		EnqueueOrProcess( command, callback );
	}

	#endregion

	protected override void OnExceptionEncountered( ICommand command, Exception exception )
	{
		ClassLog.Error( string.Format( "Exception encountered while processing command {0}.", command ), exception );
	}

	protected override void OnIdle()
	{
	}

	protected override void OnProcessing( ICommand command )
	{
		// A null command is ignored, so neither the callback lookup nor the execution happens.
		if ( command == null )
		{
			return;
		}

		EventHandler< CommandCompletedEventArgs< ICommand > > callback = null;

		// A command with no entry in Callbacks gets a null callback, and it is then executed with
		// no notification.
		if ( Callbacks.ContainsKey( command ) )
		{
			callback = Callbacks[ command ];
		}

		OnProcessing( command, callback );
	}

	protected override void OnProcessing( ICommand command, EventHandler< CommandCompletedEventArgs< ICommand > > callback )
	{
		if ( command == null )
		{
			return;
		}

		ICommand result = command.Execute();

		// The callback runs on the same thread after Execute returns. If Execute throws, the
		// callback is never called.
		if ( callback != null )
		{
			callback( this, new CommandCompletedEventArgs< ICommand >( command ) );
		}
	}

	private void DisplayInitialSplashScreen()
	{
		if ( Splash == null )
		{
			return;
		}

		Splash.Show();

		Splash.DisplayMessage( Properties.Resources.LogApplicationStarting );
	}

	private void ConfigureFinalSplashScreen()
	{
		if ( Splash == null )
		{
			return;
		}

		Splash.DisplayMessage( Properties.Resources.LogApplicationStarted );

		Splash.Close();
		Splash.Dispose();
	}

	/// <summary>
	/// This builds an InitializeDatabaseCommand from the stored database and name plus the players
	/// and locations reference directories, and it closes the splash screen when that command
	/// completes.
	/// </summary>
	private ICommand OnMainFormLoaded()
	{
		Database database = GetDatabase();

		var initializeDatabaseCommand = InitializeDatabaseCommand.Create( database, GetDatabaseName(), true, ApplicationInfo.ReferencePlayersDataDirectory, ApplicationInfo.ReferenceLocationsDataDirectory );
		return initializeDatabaseCommand
			.Using( Logger )
			.Using( Log )
			.Using( Splash )
			.WithCompletionHandler( ( command1 ) =>
			{
				ConfigureFinalSplashScreen();
			} );
	}

	private void LogMessage( string message )
	{
		if ( Logger == null || Log == null )
		{
			return;
		}

		Logger.LogInfo( Log, message );
	}

	#region Conditional Execution Methods

	private static bool CanExtractReferenceData()
	{
		if ( !Directory.Exists( ApplicationInfo.ReferenceDataDirectory ) )
		{
			return true;
		}

		// GetUpperBound(0) of an empty array is -1, so this is true only when there are no files
		// and no subdirectories. One file gives an upper bound of 0, and the result is false.
		return Directory.GetFiles( ApplicationInfo.ReferenceDataDirectory ).GetUpperBound( 0 ) == -1 &&
			   Directory.GetDirectories( ApplicationInfo.ReferenceDataDirectory ).GetUpperBound( 0 ) == -1;
	}

	private bool CanInitializeDatabaseOnMainFormLoad()
	{
		IList< Profile > profiles = DomainObject< Profile >.GetAll();
		// This is true only when GetAll returns a list that is not null and not empty.
		return ( profiles != null ) && ( profiles.Count != 0 );
	}

	#endregion

	protected override void DisposeUnManagedResources()
	{
		base.DisposeUnManagedResources();
		NHibernateSessionManager.Instance.CloseSession();

		// The factory is closed and disposed only if it exists and is still open, so a second
		// disposal does not close it again.
		if ( ( NHibernateSessionManager.Instance.SessionFactory != null ) &&
			 NHibernateSessionManager.Instance.SessionFactory.IsClosed == false )
		{
			NHibernateSessionManager.Instance.SessionFactory.Close();
			NHibernateSessionManager.Instance.SessionFactory.Dispose();
		}
	}

	private void OnDatabaseInitializationCommandComplete( ICommand databaseInitialization )
	{
		ConfigureFinalSplashScreen();
	}
}
