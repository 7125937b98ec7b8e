/*
 * Runs queued processing strategies on a BackgroundWorker that reports progress and supports
 * cancellation, and writes alerts to the console. Start launches the worker and blocks the calling
 * thread until the worker finishes.
 */
using System;
using BriveZo.Core.Win;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using BriveZo.Resources;

internal sealed partial class BackgroundJobRunner : IProgressInterface
{
    #region Fields

    /// <summary>
    /// Pending strategies in first-in, first-out order; the constructor creates it empty.
    /// </summary>
    private Queue<IProcessingStrategy> _Strategies;
    private string _ElapsedTime;
    private BackgroundWorker _BackgroundWorker;

    #endregion

    #region Constructors

    public BackgroundJobRunner()
    {
        Strategies = new Queue<IProcessingStrategy>();
        BackgroundWorker = new BackgroundWorker();
        BackgroundWorker.WorkerReportsProgress = true;
        BackgroundWorker.WorkerSupportsCancellation = true;
        BackgroundWorker.DoWork += new DoWorkEventHandler(BackgroundWorker_DoWork);
        BackgroundWorker.ProgressChanged += new ProgressChangedEventHandler(BackgroundWorker_ProgressChanged);
        BackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BackgroundWorker_RunWorkerCompleted);
    }

    #endregion

    #region Properties

    public Queue<IProcessingStrategy> Strategies
    {
        get { return _Strategies; }
        set { _Strategies = value; }
    }

    public void ShowAlert(string title, string message)
    {
        // Only the message is written; the title is not printed.
        System.Console.WriteLine(message);
    }

    public bool Start()
    {
        BackgroundWorker.RunWorkerAsync();
        // Polls once a second instead of waiting on a signal, so Start returns up to a second
        // after the worker finishes, and it always returns true.
        while (BackgroundWorker.IsBusy)
        {
            Thread.Sleep(1000);
        }
        return true;
    }

    #endregion
}
