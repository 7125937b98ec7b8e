using System;
using System.ComponentModel;
using BriveZo.Core.Win;

internal sealed partial class BackgroundJobRunner
{
    #region Properties

    public BackgroundWorker BackgroundWorker
    {
        get { return _BackgroundWorker; }
        set { _BackgroundWorker = value; }
    }

    #endregion

    #region Events

    private void BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
    {
        DateTime started = DateTime.Now;
        try
        {
            while (Strategies.Count > 0)
            {
                if (BackgroundWorker.CancellationPending) break;
                IProcessingStrategy strategy = Strategies.Dequeue();
                strategy.Start(null, BackgroundWorker, e);
            }
        }
        catch (Exception ex)
        {
            ShowAlert("Oops", "An problem interrupted the Report Build process: " + ex.Message);
            e.Cancel = true;
        }
        _ElapsedTime = (DateTime.Now - started).ToString();
    }

    private void BackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {
        ProgressWithCode progress = e.UserState as ProgressWithCode;
        if (progress == null) return;
        Console.WriteLine(progress.Percentage < 0 ? "{0}: {1}" : "{0}: {1} {2}%", progress.Code, progress.Message, progress.Percentage);
    }

    private void BackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        Console.WriteLine(e.Cancelled ? "Cancelled after {0}" : "Done in {0}", _ElapsedTime);
    }

    #endregion
}
