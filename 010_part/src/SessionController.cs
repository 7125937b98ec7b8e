/*
 * Processes commands through the Controller base class by running each command and then raising
 * its registered completion callback, if there is one. Failures are logged through log4net
 * together with the command that caused them. Disposal closes the NHibernate session and then its
 * session factory.
 */
using System;
using BriveZo.Core.Win;
using BriveZo.Core.Win.Licensing;
using log4net;
using System.Security.Cryptography;
using BriveZo.Business;

internal sealed class SessionController : Controller
{
    #region Fields

    private static ILog _Logger = LogManager.GetLogger(typeof(SessionController));
    private bool _IsLicensed;
    private Database _Database;
    private string _IntegratedSecurity;
    private bool _Security; 

    #endregion

    #region Constructors

    public SessionController()
    {           
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// Passes the command to the base class's EnqueueOrProcess and does nothing else.
    /// </summary>
    public void EnqueueCommand(ICommand command)
    {
        EnqueueOrProcess(command);
    }

    #endregion

    #region Overridable Methods

    protected override void OnExceptionEncountered(ICommand command, Exception exception)
    {           
        _Logger.Error(string.Format("Exception encountered while processing command {0}.", command), exception);
    }

    protected override void OnIdle()
    {
    }

    /// <summary>
    /// Looks up a callback registered for this exact command in the base Callbacks dictionary; with
    /// no entry the callback stays null and the command still runs.
    /// </summary>
    protected override void OnProcessing(ICommand command)
    {
        if (command == null)
        {
            return;
        }
        
        EventHandler<CommandCompletedEventArgs<ICommand>> callback = null;
        if (Callbacks.ContainsKey(command))
        {
            callback = Callbacks[command];
        }

        OnProcessing(command, callback);
    }

    protected override void OnProcessing(ICommand command, EventHandler<CommandCompletedEventArgs<ICommand>> callback)
    {
        if (command == null)
        {
            return;
        }
        // The callback runs only after Execute returns, so if Execute throws, the callback is not
        // raised.
        command.Execute();
        if (callback != null)
        {
            callback(this, new CommandCompletedEventArgs<ICommand>(command));
        }
    }

    protected override void DisposeUnManagedResources()
    {
        base.DisposeUnManagedResources();

        // Close the NHibernate session
        NHibernateSessionManager.Instance.CloseSession();
        // We need to also close the NHibernate SessionFactory
        if (NHibernateSessionManager.Instance.SessionFactory != null && !NHibernateSessionManager.Instance.SessionFactory.IsClosed)
        {
            // Reached only when a factory exists and is still open, so a second dispose does not
            // close it again.
            NHibernateSessionManager.Instance.SessionFactory.Close();
            NHibernateSessionManager.Instance.SessionFactory.Dispose();
        }
    }

    #endregion
}
