/*
 * Gathers every dataset that the selected report components need into one ReportsComponentData and
 * publishes it through a WinForms BindingSource. Start does the work, usually on a
 * BackgroundWorker. It first snaps the shared ReportFilters to whole months when the precision is
 * monthly. It then runs one block per component, in a fixed order, each guarded by a Contains test
 * on the component list. Between blocks it reports progress and returns early if cancellation is
 * pending. The static helpers regroup referrers by host, renumber media copies and attach player
 * icons, and GetByteUnit and ScaleByUnit pick a power-of-1024 unit for bandwidth.
 */
using System;
using System.Collections.Generic;
using log4net;
using BriveZo.Business.Domain;
using BriveZo.Business.Domain.Summaries;
using BriveZo.Business.Domain.Reporting;
using BriveZo.Business.Managers;
using System.Windows.Forms;
using System.ComponentModel;
using BriveZo.Resources.Properties;
using SharpMap.Data.Providers;
using SharpMap.Layers;
using SharpMap;
using BriveZo.Collector;
using BriveZo.Reporter.Core;
using BriveZo.Reporter.Core.Resources.Reports;
using SharpMap.Styles;
using System.IO;
using System.Drawing;
using BriveZo.Core.Win;
using BriveZo.Reporter.Core.Properties;
using SharpMap.Rendering.Thematics;
using BriveZo.Business.Domain.Base;
using Component = BriveZo.Reporter.Core.Resources.Reports.Component;

/// <summary>
/// A processing strategy that fetches report data without rendering anything. The base constructor
/// receives null as its first argument, plus the filters and export directory.
/// </summary>
internal sealed class ReportDataLoader : ReportProcessingStrategy
{
    /// <summary>
    /// Shared by all instances; Start logs only the start of generation through it.
    /// </summary>
    private static readonly ILog _log = LogManager.GetLogger(typeof(ReportDataLoader));

    /// <summary>
    /// Components chosen for the report. Start tests membership with Contains and uses Count in the
    /// progress denominator, so it must be non-null by the time Start runs.
    /// </summary>
    private IList<Component>  _components;
    /// <summary>
    /// Receives the finished ReportsComponentData as its DataSource, and only at the very end of a
    /// Start that was not cancelled.
    /// </summary>
    private BindingSource _reportsComponentDataBindingSource;
    private bool _hasPlayers;

    /// <summary>
    /// Stores the filters, the binding source and the component list. Start reads them later, so
    /// they should be fully set up before the worker runs.
    /// </summary>
    public ReportDataLoader( BindingSource reportsComponentDataBindingSource, IList<Component> components,
        ReportFilters filters, string exportDirectory )
        : base( null, filters, exportDirectory )
    {
        SetFilters(filters);

        SetReportsComponentDataBindingsource(reportsComponentDataBindingSource);
        SetComponents(components);
    }

    private IList<Component> GetComponents()
    {
        return this._components;
    }

    private void SetComponents(IList<Component> value)
    {

        this._components = value;
    }

    private BindingSource GetReportsComponentDataBindingSource()
    {
        return this._reportsComponentDataBindingSource;
    }

    private void SetReportsComponentDataBindingsource(BindingSource value)
    {

        this._reportsComponentDataBindingSource = value;
    }

    private bool GetHasPlayers()
    {
        return this._hasPlayers;
    }

    private void SetHasPlayers(bool value)
    {

        this._hasPlayers = value;
    }

    public override string Introduction
    {
        // Gives the localized prompt that asks the user to press the start button.
        get { return BriveZo.Resources.Properties.Resources.LabelPleaseClickOnStartButtonToBegin; }
    }

    /// <summary>
    /// The arguments array is not read. The worker may be null, and every cancellation check tests
    /// for that first. Progress values are computed as step * currentStep before each load, and 100
    /// is reported only after the data is bound.
    /// </summary>
    public override void Start( object[] arguments, BackgroundWorker worker, DoWorkEventArgs e )
    {
        _log.Info( BriveZo.Reporter.Core.Resources.Messages.StartingGenerationOfPerformanceReport );

        #region Données

        // Filled block by block and only handed to the binding source once every selected block
        // has loaded. After an early return it is simply dropped.
        ReportsComponentData data = new ReportsComponentData();
       
        int step;
        int currentStep;

        // The snapping is done in place on the shared Filters(), so every later service call and
        // data.From and data.To see the widened bounds. Example: a From of 15 March 10:00 becomes
        // 1 March 00:00:00.000, and a To of 10 April becomes 30 April 23:59:59.999, using
        // DaysInMonth for the month's last day.
        if (Filters().Precision == HistoryPrecision.Month)
        {
            //pour éviter les bugs de visualisation de courbes de stats
            DateTime oldFrom = Filters().From;
            Filters().From = new DateTime(oldFrom.Year, oldFrom.Month, 1, 0, 0, 0, 0);
            DateTime oldTo = Filters().To;
            Filters().To = new DateTime(oldTo.Year, oldTo.Month, DateTime.DaysInMonth(oldTo.Year, oldTo.Month), 23, 59, 59, 999);

            // Only FromCompared is tested for null, but ToCompared.Value is read right after. A
            // comparison period must therefore set both ends or neither.
            if (Filters().FromCompared != null)
            {
                DateTime oldFromCompared = Filters().FromCompared.Value;
                Filters().FromCompared = new DateTime(oldFromCompared.Year, oldFromCompared.Month, 1, 0, 0, 0, 0);
                DateTime oldToCompared = Filters().ToCompared.Value;
                Filters().ToCompared = new DateTime(oldToCompared.Year, oldToCompared.Month, DateTime.DaysInMonth(oldToCompared.Year, oldToCompared.Month), 23, 59, 59, 999);
            }
        }

        // Copied after the month snapping, so the report header shows the widened range.
        data.From = Filters().From;
        data.To = Filters().To;

        // The denominator counts one slot per component, six more for PeaksWeek (which advances
        // currentStep six times) and one more for CumulatedConnections (which reports two steps).
        // Example: Sessions, PeaksWeek and Cume give 100 / (3 + 6 + 1... without
        // CumulatedConnections) = 100 / 9 = 11 in integer division. When two components share one
        // load, fewer steps are used than counted, so intermediate values stay below 100 until the
        // final report.
        step = 100 / ( this._components.Count + ( this._components.Contains( Component.PeaksWeek ) ? 6 : 0 ) + ( this._components.Contains( Component.CumulatedConnections ) ? 1 : 0 ) );

        currentStep = 0;

        // Returning here leaves the binding source's DataSource as it was. The same holds for
        // every later cancellation check.
        if( worker != null && worker.CancellationPending )
        {
            return;
        }

        // Each loaded series is passed through Trim with the filter bounds and then sorted with
        // the timestamp comparer. The same pattern repeats in most blocks below.
        if( this._components.Contains( Component.Sessions ) )
        {
            //sessions
            ReportProgress( worker, step * currentStep++, BriveZo.Resources.Properties.Resources.LoadingSessions );
            data.AudienceViewData = ReportingService.GetSessions( Filters() );
            data.AudienceViewData.Trim( Filters().From, Filters().To );
            data.AudienceViewData.Sort( new HistoricalDataTimeStampComparer() );

        }

        if (worker != null && worker.CancellationPending)
        {
            return;
        }

        // Either component triggers one load and consumes a single progress step, even when both
        // are selected.
        if (this._components.Contains(Component.BouncesByStream) || this._components.Contains(Component.QualifiedSessionsByStream))
        {
            //sessions
            ReportProgress(worker, step * currentStep++, BriveZo.Resources.Properties.Resources.LoadingSessions);
            data.SessionsByStream = ReportingService.GetSessionsPerStream(Filters());
            data.SessionsByStream.Trim(Filters().From, Filters().To);
            data.SessionsByStream.Sort(new HistoricalDataTimeStampComparer());

            data.BouncesByStream = new HistoricalDataList();

            // Builds a derived entry per source entry while the source list stays untouched. Value
            // is kept, Value2 becomes Value2 + Value3, and Value3 becomes Value as a percentage of
            // Total. Example: Value 30, Value2 5, Value3 7, Total 120 gives Value2 12 and Value3
            // (30 / 120) * 100 = 25.
            foreach (HistoricalData hd in data.SessionsByStream)
            {
                HistoricalData hdCalc = new HistoricalData();
                hdCalc.PrimaryKey = hd.PrimaryKey;
                hdCalc.TimeStamp = hd.TimeStamp;

                hdCalc.Value = hd.Value;
                hdCalc.Value2 = hd.Value2 + hd.Value3;
                // The Value > 0 guard yields 0 for empty buckets instead of dividing. The compared
                // period below is handled the same way.
                hdCalc.Value3 = (hd.Value > 0 ? hd.Value / hd.Total : 0) * 100;

                hdCalc.ValueCompared = hd.ValueCompared;
                hdCalc.Value2Compared =  hd.Value2Compared + hd.Value3Compared;
                hdCalc.Value3Compared = (hd.ValueCompared > 0 ? hd.ValueCompared / hd.TotalCompared : 0) * 100;

                data.BouncesByStream.Add(hdCalc);
            }

        }

        if (worker != null && worker.CancellationPending)
        {
            return;
        }

        // Same derivation as the per-stream block, applied to the per-channel session series.
        if (this._components.Contains(Component.BouncesByChannel) || this._components.Contains(Component.QualifiedSessionsByChannel))
        {
            //sessions
            ReportProgress(worker, step * currentStep++, BriveZo.Resources.Properties.Resources.LoadingSessions);

            data.SessionsByChannel = ReportingService.GetSessionsPerChannel(Filters());
            data.SessionsByChannel.Trim(Filters().From, Filters().To);
            data.SessionsByChannel.Sort(new HistoricalDataTimeStampComparer());

            data.BouncesByChannel = new HistoricalDataList();

            foreach (HistoricalData hd in data.SessionsByChannel)
            {
                HistoricalData hdCalc = new HistoricalData();
                hdCalc.PrimaryKey = hd.PrimaryKey;
                hdCalc.TimeStamp = hd.TimeStamp;

                hdCalc.Value = hd.Value;
                hdCalc.Value2 = hd.Value2 + hd.Value3;
                hdCalc.Value3 = (hd.Value > 0 ? hd.Value / hd.Total : 0) * 100;

                hdCalc.ValueCompared = hd.ValueCompared;
                hdCalc.Value2Compared = hd.Value2Compared + hd.Value3Compared;
                hdCalc.Value3Compared = (hd.ValueCompared > 0 ? hd.ValueCompared / hd.TotalCompared : 0) * 100;

                data.BouncesByChannel.Add(hdCalc);
            }
        }

        if( worker != null && worker.CancellationPending )
        {
            return;
        }

        // One peak series serves both PeaksPeriod and Capacity, loaded once if either is selected.
        if( this._components.Contains( Component.PeaksPeriod ) || this._components.Contains(Component.Capacity ) )
        {
            //pics
            ReportProgress( worker, step * currentStep++, BriveZo.Resources.Properties.Resources.LoadingPeaks );
            data.PeakViewData = ReportingService.GetPeaksSerie( Filters() );
            data.PeakViewData.Trim( Filters().From, Filters().To );
            data.PeakViewData.Sort( new HistoricalDataTimeStampComparer() );
        }

        if (worker != null && worker.CancellationPending)
        {
            return;
        }




        #region PeaksWeek

        if( this._components.Contains( Component.PeaksWeek ) )
        {
            // Works on a clone so the per-day From, To and Precision changes never reach the
            // shared Filters() used by later blocks.
            ReportFilters dayFilter = ( ReportFilters )Filters().Clone();
            DateTime localStart = dayFilter.From;

            // Raises the precision on the clone only. The per-day queries below also pass an
            // explicit one-minute interval.
            dayFilter.Precision = ReportingHelper.IncreasePrecision( dayFilter.Precision );

            //jours successifs
            data.From = localStart;
             
            if( worker != null && worker.CancellationPending ) 
            {
                return;
            }
            
            // Day windows start at midnight of the From date and end one second before the next
            // midnight. Example: a From of Wednesday 10:30 makes day 1 run Wednesday 00:00:00 to
            // 23:59:59, and day n starts n − 1 days later. The time of day of From is discarded.
            dayFilter.From = localStart.Date;
            dayFilter.To = localStart.Date.AddDays( 1 ).AddSeconds( -1 );

            ReportProgress( worker, step * currentStep++, BriveZo.Resources.Properties.Resources.LoadingPeaks );
            // DayOfWeek.ToString gives the enum name, such as "Wednesday", which does not depend
            // on the current culture.
            data.Day1Label = dayFilter.From.DayOfWeek.ToString();
            // The series is sorted, passed to Fill over the day window at the same one-minute
            // interval, trimmed to that window, then sorted again. The stored list is therefore in
            // time order whatever Fill and Trim leave behind.
            data.Day1PeakViewData = ReportingService.GetPeaksSerie( dayFilter, new TimeSpan(0,1,0));
            data.Day1PeakViewData.Sort(new HistoricalDataTimeStampComparer());
            data.Day1PeakViewData.Fill( dayFilter.From, dayFilter.To, new TimeSpan( 0, 1, 0 ) );
            data.Day1PeakViewData.Trim( dayFilter.From, dayFilter.To );
            data.Day1PeakViewData.Sort( new HistoricalDataTimeStampComparer() );

            if( worker != null && worker.CancellationPending ) 
            {
                return;
            }

            // Day 2 repeats the day 1 sequence one day later. Each day has its own cancellation
            // check before it.
            dayFilter.From = localStart.Date.AddDays( 1 );
            dayFilter.To = localStart.Date.AddDays( 2 ).AddSeconds( -1 );

            ReportProgress( worker, step * currentStep++, BriveZo.Resources.Properties.Resources.LoadingPeaks );
            data.Day2Label = dayFilter.From.DayOfWeek.ToString();
            data.Day2PeakViewData = ReportingService.GetPeaksSerie( dayFilter, new TimeSpan( 0, 1, 0 ) );
            data.Day2PeakViewData.Sort( new HistoricalDataTimeStampComparer() );
            data.Day2PeakViewData.Fill( dayFilter.From, dayFilter.To, new TimeSpan( 0, 1, 0 ) );
            data.Day2PeakViewData.Trim( dayFilter.From, dayFilter.To );
            data.Day2PeakViewData.Sort( new HistoricalDataTimeStampComparer() );

            if( worker != null && worker.CancellationPending ) 
            {
                return;
            }

            // Day 3 covers the third calendar day from the start date.
            dayFilter.From = localStart.Date.AddDays( 2 );
            dayFilter.To = localStart.Date.AddDays( 3 ).AddSeconds( -1 );

            ReportProgress( worker, step * currentStep++, BriveZo.Resources.Properties.Resources.LoadingPeaks );
            data.Day3Label = dayFilter.From.DayOfWeek.ToString();
            data.Day3PeakViewData = ReportingService.GetPeaksSerie( dayFilter, new TimeSpan( 0, 1, 0 ) );
            data.Day3PeakViewData.Sort( new HistoricalDataTimeStampComparer() );
            data.Day3PeakViewData.Fill( dayFilter.From, dayFilter.To, new TimeSpan( 0, 1, 0 ) );
            data.Day3PeakViewData.Trim( dayFilter.From, dayFilter.To );
            data.Day3PeakViewData.Sort( new HistoricalDataTimeStampComparer() );

            if( worker != null && worker.CancellationPending ) 
            {
                return;
            }

            // Days 4 to 7 follow the same pattern. Each first receives an empty list, which the
            // service result then replaces.
            dayFilter.From = localStart.Date.AddDays( 3 );
            dayFilter.To = localStart.Date.AddDays( 3 + 1 ).AddSeconds( -1 );

            ReportProgress( worker, step * currentStep++, BriveZo.Resources.Properties.Resources.LoadingPeaks );
            data.Day4PeakViewData = new HistoricalDataList();
            data.Day4Label = dayFilter.From.DayOfWeek.ToString();
            data.Day4PeakViewData = ReportingService.GetPeaksSerie( dayFilter, new TimeSpan( 0, 1, 0 ) );
            data.Day4PeakViewData.Sort( new HistoricalDataTimeStampComparer() );
            data.Day4PeakViewData.Fill( dayFilter.From, dayFilter.To, new TimeSpan( 0, 1, 0 ) );
            data.Day4PeakViewData.Trim( dayFilter.From, dayFilter.To );
            data.Day4PeakViewData.Sort( new HistoricalDataTimeStampComparer() );

            if( worker != null && worker.CancellationPending ) 
            {
                return;
            }

            dayFilter.From = localStart.Date.AddDays( 4 );
            dayFilter.To = localStart.Date.AddDays( 4 + 1 ).AddSeconds( -1 );

            ReportProgress( worker, step * currentStep++, BriveZo.Resources.Properties.Resources.LoadingPeaks );
            data.Day5PeakViewData = new HistoricalDataList();
            data.Day5Label = dayFilter.From.DayOfWeek.ToString();
            data.Day5PeakViewData = ReportingService.GetPeaksSerie( dayFilter, new TimeSpan( 0, 1, 0 ) );
            data.Day5PeakViewData.Sort( new HistoricalDataTimeStampComparer() );
            data.Day5PeakViewData.Fill( dayFilter.From, dayFilter.To, new TimeSpan( 0, 1, 0 ) );
            data.Day5PeakViewData.Trim( dayFilter.From, dayFilter.To );
            data.Day5PeakViewData.Sort( new HistoricalDataTimeStampComparer() );

            if( worker != null && worker.CancellationPending ) 
            {
                return;
            }

            dayFilter.From = localStart.Date.AddDays( 5 );
            dayFilter.To = localStart.Date.AddDays( 5 + 1 ).AddSeconds( -1 );

            ReportProgress( worker, step * currentStep++, BriveZo.Resources.Properties.Resources.LoadingPeaks );
            data.Day6PeakViewData = new HistoricalDataList();
            data.Day6Label = dayFilter.From.DayOfWeek.ToString();
            data.Day6PeakViewData = ReportingService.GetPeaksSerie( dayFilter, new TimeSpan( 0, 1, 0 ) );
            data.Day6PeakViewData.Sort( new HistoricalDataTimeStampComparer() );
            data.Day6PeakViewData.Fill( dayFilter.From, dayFilter.To, new TimeSpan( 0, 1, 0 ) );
            data.Day6PeakViewData.Trim( dayFilter.From, dayFilter.To );
            data.Day6PeakViewData.Sort( new HistoricalDataTimeStampComparer() );

            if( worker != null && worker.CancellationPending )
            {
                return;
            }

            dayFilter.From = localStart.Date.AddDays( 6 );
            dayFilter.To = localStart.Date.AddDays( 6 + 1 ).AddSeconds( -1 );

            // This last day reports progress without incrementing currentStep. The week therefore
            // advances the counter six times over seven days, matching the 6 added to the
            // denominator.
            ReportProgress( worker, step * currentStep, BriveZo.Resources.Properties.Resources.LoadingPeaks );
            data.Day7PeakViewData = new HistoricalDataList();
            data.Day7Label = dayFilter.From.DayOfWeek.ToString();
            data.Day7PeakViewData = ReportingService.GetPeaksSerie( dayFilter, new TimeSpan( 0, 1, 0 ) );
            data.Day7PeakViewData.Sort( new HistoricalDataTimeStampComparer() );
            data.Day7PeakViewData.Fill( dayFilter.From, dayFilter.To, new TimeSpan( 0, 1, 0 ) );
            data.Day7PeakViewData.Trim( dayFilter.From, dayFilter.To );
            data.Day7PeakViewData.Sort( new HistoricalDataTimeStampComparer() );
        }

        if( worker != null && worker.CancellationPending ) 
        {
            return;
        }

        #endregion

        #region Cume

        // Cume data is stored exactly as the service returns it, without Trim or Sort.
        if( this._components.Contains( Component.Cume ) )
        {
            ReportProgress( worker, step * currentStep++, BriveZo.Resources.Properties.Resources.LoadingCume );
            data.CumeData = ReportingService.GetCumeData( Filters() );
        }
        if( worker != null && worker.CancellationPending ) 
        {
            return;
        }
        #endregion

        #region CumeByChannel

        // The per-channel and per-stream cume blocks also skip Trim and Sort.
        if( this._components.Contains( Component.CumeByChannel ) )
        {
            ReportProgress( worker, step * currentStep++, BriveZo.Resources.Properties.Resources.LoadingCume );
            data.CumeDataByChannel = ReportingService.GetCumeDataByChannel( Filters() );
        }

        if( worker != null && worker.CancellationPending ) 
        {
            return;
        }

        #endregion

        #region CumeByStream

        if( this._components.Contains( Component.CumeByStream ) )
        {
            ReportProgress( worker, step * currentStep++, BriveZo.Resources.Properties.Resources.LoadingCume );
            data.CumeDataByStream = ReportingService.GetCumeDataByStream( Filters() );
        }

        if( worker != null && worker.CancellationPending ) 
        {
            return;
        }

        #endregion

        #region AQH

        // Average quarter-hour series over the whole filter range, trimmed and time-sorted.
        if( this._components.Contains( Component.Aqh ) )
        {
            ReportProgress( worker, step * currentStep++, BriveZo.Resources.Properties.Resources.LoadingDuration );
            data.AverageQuarterHourData = ReportingService.GetAverageQuartedHours( Filters() );
            data.AverageQuarterHourData.Trim( Filters().From, Filters().To );
            data.AverageQuarterHourData.Sort( new HistoricalDataTimeStampComparer() );
        }

        if( worker != null && worker.CancellationPending )
        {
            return;
        }

        #endregion

        #region AQH Day

        // Restricted to Monday through Friday, with the values 6 and 17 passed as the last two
        // arguments. The AqhDayNight block below differs only in passing 23 as the last value.
        if (this._components.Contains(Component.AqhDay))
        {
            ReportProgress(worker, step * currentStep++, BriveZo.Reporter.Core.Resources.Repport.LoadingAQH);

            data.AverageQuarterHourDataDay =
                ReportingService.GetAverageQuartedHoursDay(Filters(), new List<DayOfWeek>()
                {
                    DayOfWeek.Monday,
                    DayOfWeek.Tuesday,
                    DayOfWeek.Wednesday,
                    DayOfWeek.Thursday,
                    DayOfWeek.Friday
                }, 6, 17);
            data.AverageQuarterHourDataDay.Trim(Filters().From, Filters().To);
            data.AverageQuarterHourDataDay.Sort(new HistoricalDataTimeStampComparer());
        }

        if (worker != null && worker.CancellationPending)
        {
            return;
        }

        #endregion

        #region AQH DayNight

        // Stores its result in AverageQuarterHourDataDayEvening, a different property from the
        // AqhDay block, so both can be present at once.
        if (this._components.Contains(Component.AqhDayNight))
        {
            ReportProgress(worker, step * currentStep++, BriveZo.Reporter.Core.Resources.Repport.LoadingAQHDayNight);

            data.AverageQuarterHourDataDayEvening =
                ReportingService.GetAverageQuartedHoursDay(Filters(), new List<DayOfWeek>()
                {
                    DayOfWeek.Monday,
                    DayOfWeek.Tuesday,
                    DayOfWeek.Wednesday,
                    DayOfWeek.Thursday,
                    DayOfWeek.Friday
                }, 6, 23);
            data.AverageQuarterHourDataDayEvening.Trim(Filters().From, Filters().To);
            data.AverageQuarterHourDataDayEvening.Sort(new HistoricalDataTimeStampComparer());
        }

        if (worker != null && worker.CancellationPending)
        {
            return;
        }

        #endregion

        #region AAS

        // The average-active-sessions, time-connected-average and time-connected-total blocks
        // share the load, Trim and Sort pattern, each filling its own property.
        if( this._components.Contains( Component.Aas ) )
        {
            ReportProgress( worker, step * currentStep++, BriveZo.Reporter.Core.Resources.Repport.LoadingAAS );
            data.AverageActiveSessionsData = ReportingService.GetAverageActiveSessions( Filters() );
            data.AverageActiveSessionsData.Trim( Filters().From, Filters().To );
            data.AverageActiveSessionsData.Sort( new HistoricalDataTimeStampComparer() );
        }

        if( worker != null && worker.CancellationPending )
        {
            return;
        }

        #endregion

        #region TSC

        if( this._components.Contains( Component.Tsc ) )
        {
            ReportProgress( worker, step * currentStep++, BriveZo.Resources.Properties.Resources.LoadingAverageDuration );
            data.AverageTimeConnected = ReportingService.GetTimeSpentConnectedAverageMean( Filters() );
            data.AverageTimeConnected.Trim( Filters().From, Filters().To );
            data.AverageTimeConnected.Sort( new HistoricalDataTimeStampComparer() );
        }

        if( worker != null && worker.CancellationPending )
        {
            return;
        }

        #endregion

        #region TTS

        if( this._components.Contains( Component.Tts ) )
        {
            ReportProgress( worker, step * currentStep++, BriveZo.Resources.Properties.Resources.LoadingAverageDuration );
            data.TotalTimeConnected = ReportingService.GetTimeSpentConnectedTotal( Filters() );
            data.TotalTimeConnected.Trim( Filters().From, Filters().To );
            data.TotalTimeConnected.Sort( new HistoricalDataTimeStampComparer() );
        }

        if( worker != null && worker.CancellationPending )
        {
            return;
        }

        #endregion

        #region Cts

        // The cumulative session duration data is stored untouched, with no Trim or Sort.
        if( this._components.Contains( Component.Cts ) )
        {
            ReportProgress( worker, step * currentStep++, BriveZo.Resources.Properties.Resources.LoadingCumulative );
            data.CumulativeSessionsDurationData = ReportingService.GetCumulativeSessionsDurationData( Filters() );
        }

        if( worker != null && worker.CancellationPending )
        {
            return;
        }

        #endregion

        #region Top Referrers

        // One referrer query serves both components. The URL list is ranked first, and the domain
        // list is then derived from it.
        if( this._components.Contains( Component.TopReferrersByUrl ) || this._components.Contains( Component.TopReferrersByDomain ) )
        {
            ReportProgress( worker, step * currentStep++, BriveZo.Reporter.Core.Resources.Repport.LoadingTopReferrers );

            data.TopReferrersByUrl = ReportingService.GetTopReferrers( Filters() );

            // Writes the 1-based rank, in service order, into SecondaryKey. Example: the third
            // returned entry gets "3". PrimaryKey keeps the URL, which GetReferrersByDomain reads.
            for( int i = 1; i <= data.TopReferrersByUrl.Count; i++ )
            {
                data.TopReferrersByUrl[ i - 1 ].SecondaryKey = i.ToString();
            }

            data.TopReferrersByDomain = GetReferrersByDomain( data.TopReferrersByUrl );
        }


        if( worker != null && worker.CancellationPending )
        {
            return;
        }

        #endregion

        #region Countries

        // Loads the top countries, attaches flag images by country name, and renders a world map
        // whose country fills come from this data.
        if( this._components.Contains( Component.Countries ) )
        {
            ReportProgress( worker, step * currentStep++, BriveZo.Resources.Properties.Resources.LoadingCountries );
            data.CountriesData = ReportingService.GetCountriesDataTop40( Filters() );

            // The cast requires Country.GetAll to return a List<Country> at run time; any other
            // type throws InvalidCastException.
            List<Country> allCountries = ( List < Country > )Country.GetAll();
            CountryFlagHelper.AssignCountryFlagsByName( ApplicationInfo.ReferenceLocationsFlagsDataDirectory, data.CountriesData, allCountries );
            
            Map map = ChartFactory.InitializeMap( ApplicationInfo.ReferenceLocationsMapsDataDirectory );

            map.BackColor = Settings.Default.ColorMapSea;

            // The color map is fed the country data before its GetCountryStyle method is wrapped
            // as the theme's per-feature style callback.
            CountryColorMap ct = new CountryColorMap();
            ct.SetHistoricalData( data.CountriesData );

            CustomTheme cutomTheme = new CustomTheme(ct.GetCountryStyle);

            // Set as the theme's DefaultStyle, so it acts as the fallback style. The theme is then
            // placed on the map's first layer, which must be a VectorLayer for that cast to
            // succeed.
            VectorStyle vectorStyle = new VectorStyle();
            vectorStyle.Fill = new SolidBrush(Settings.Default.ColorMapCountry);
            vectorStyle.Outline = Pens.DarkGray;
            vectorStyle.EnableOutline = true;
            cutomTheme.DefaultStyle = vectorStyle ;

            ( ( VectorLayer ) map.Layers[ 0 ] ).Theme = cutomTheme;
            
            // The map is rendered at a fixed 1900 × 900 pixels after zooming to the full extent of
            // its layers. GetMap produces the image stored on the data.
            map.Size = new Size( 1900, 900 );
            map.ZoomToExtents();

            data.WorldMap = map.GetMap();

        }
        if( worker != null && worker.CancellationPending ) 
        {
            return;
        }
        #endregion

        #region Cities

        // Uses the same progress text as Countries. Flags are assigned with AssignCountryFlags
        // rather than by name, and the map is rendered with no theme, so no city data reaches it.
        if( this._components.Contains( Component.Cities ) )
        {   
            ReportProgress( worker, step * currentStep++, BriveZo.Resources.Properties.Resources.LoadingCountries );
            data.CitiesData = ReportingService.GetCitiesDataTop30( Filters() );

            CountryFlagHelper.AssignCountryFlags( ApplicationInfo.ReferenceLocationsFlagsDataDirectory, data.CitiesData, ( List<Country> )Country.GetAll() );

            Map map = ChartFactory.InitializeMap( ApplicationInfo.ReferenceLocationsMapsDataDirectory );
            map.Size = new Size( 1900, 900 );
            map.ZoomToExtents();
            data.CountryMap = map.GetMap();

        }

        if( worker != null && worker.CancellationPending )
        {
            return;
        }

        #endregion

        #region Shows

        // The ranking query needs the start of the week that contains Filters().From, as defined
        // by the current culture's FirstDayOfWeek.
        if( this._components.Contains( Component.TopShows ) )
        {
            ReportProgress( worker, step * currentStep++, BriveZo.Resources.Properties.Resources.LoadingTop168 );

            DateTime weekFrom = Filters().From;

            // Steps back to the culture's first day of the week and keeps the time of day.
            // Example, with Monday first: a Thursday goes back 4 − 1 = 3 days. A Sunday (0) is not
            // greater than Monday (1), so it goes back 7 − (1 − 0) = 6 days, to the previous
            // Monday.
            if (weekFrom.DayOfWeek != System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek)
            {
                weekFrom = weekFrom.Subtract((weekFrom.DayOfWeek > System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek ?
                    new TimeSpan((int)weekFrom.DayOfWeek - (int)System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek, 0, 0, 0) :
                    new TimeSpan(7 - ((int)System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek - (int)weekFrom.DayOfWeek), 0, 0, 0)));
            }

            // Receives the adjusted week start separately from the filters, which still hold the
            // original From.
            data.Top168 = ReportingService.GetTop168( weekFrom, Filters() );

            for( int i = 1; i <= data.Top168.Count; i++ )
            {
                HistoricalData hd = data.Top168[ i - 1 ];
                //On remplace la clé primaire par une valeur numérique pour que les graphiques autorisent un tri par
                //index de position. Exemple en dessous de 10 : 3ème jour, 7 heure
                hd.PrimaryKey = i.ToString();

                // Entries with a null or empty description get the localized unknown-show label,
                // so no row is left blank.
                if( string.IsNullOrEmpty( hd.Description ) )
                {
                    hd.Description = BriveZo.Resources.Properties.Resources.UnknownShow;
                }
            }


        }

        if( worker != null && worker.CancellationPending ) 
        {
            return;
        }


        #endregion

        #region Cumulated Connections

        // Loads connections and then disconnections. The two separate progress steps are why the
        // denominator adds 1 for this component.
        if( this._components.Contains( Component.CumulatedConnections ) )
        {
            //connections
            ReportProgress( worker, step * currentStep++, BriveZo.Resources.Properties.Resources.LoadingConnections );
            data.ConnectionsDetails = new HistoricalDataList();
            // The service fills the list passed to it rather than returning one. The same is done
            // for disconnections below.
            ReportingService.GetConnectionsCount( Filters(), data.ConnectionsDetails );

            // The total comes from Value2 of the last entry and is read before Trim, so it
            // reflects the full list the service produced. On an empty list Connections keeps its
            // default.
            if( data.ConnectionsDetails.Count > 0 )
            {
                data.Connections = ( long )data.ConnectionsDetails[ data.ConnectionsDetails.Count - 1 ].Value2;
            }

            data.ConnectionsDetails.Trim( Filters().From, Filters().To );
            data.ConnectionsDetails.Sort( new HistoricalDataTimeStampComparer() );

            ReportProgress( worker, step * currentStep++, BriveZo.Resources.Properties.Resources.LoadingDeconnections );
            data.DeconnectionsDetails = new HistoricalDataList();
            ReportingService.GetDeconnectionsCount( Filters(), data.DeconnectionsDetails );

            if( data.DeconnectionsDetails.Count > 0 )
            {
                data.Deconnections = ( long )data.DeconnectionsDetails[ data.DeconnectionsDetails.Count - 1 ].Value2;
            }

            data.DeconnectionsDetails.Trim( Filters().From, Filters().To );
            data.DeconnectionsDetails.Sort( new HistoricalDataTimeStampComparer() );
        }

        if( worker != null && worker.CancellationPending )
        {
            return;
        }

        #endregion

        #region Streams

        // The Connections component is served by the per-server session series, stored in
        // AudienceData.
        if( this._components.Contains( Component.Connections ) )
        {
            //sessions
            ReportProgress( worker, step * currentStep++, BriveZo.Resources.Properties.Resources.LoadingSessions );
            data.AudienceData = ReportingService.GetSessionsPerServer( Filters() );
            data.AudienceData.Trim( Filters().From, Filters().To );
            data.AudienceData.Sort( new HistoricalDataTimeStampComparer() );
         }

        if( worker != null && worker.CancellationPending )
        {
            return;
        }

        #endregion

        #region Bandwidth

        // Bandwidth values are rescaled to a single unit chosen from the largest value found in
        // either period.
        if( this._components.Contains( Component.Bandwidth ) )
        {
            ReportProgress( worker, step * currentStep++, BriveZo.Resources.Properties.Resources.LoadingBandwidth );
            data.BandwidthData = ReportingService.GetBandwidth( Filters() );
            data.BandwidthData.Trim( Filters().From, Filters().To );
            data.BandwidthData.Sort( new HistoricalDataTimeStampComparer() );

            // Starts at 0, so if every value is 0 or negative the max stays 0 and values are left
            // unscaled.
            double max = 0;
            foreach( HistoricalData hd in data.BandwidthData )
            {
                if( hd.Value > max )
                {
                    max = hd.Value;
                }

                if( hd.ValueCompared > max )
                {
                    max = hd.ValueCompared;
                }
            }

            // Every value in both periods is divided by the same factor. Example: a max of
            // 5,000,000 falls in the 1024² range, so 2,097,152 becomes 2.
            foreach( HistoricalData hd in data.BandwidthData )
            {
                hd.Value = ScaleByUnit( max, hd.Value );
                hd.ValueCompared = ScaleByUnit( max, hd.ValueCompared );
            }

            // Keeps the unscaled max, so GetByteUnit(MaxBandwidth) yields the unit label that
            // matches the scaled values.
            data.MaxBandwidth = max;
        }

        if( worker != null && worker.CancellationPending )
        {
            return;
        }

        #endregion

        #region Uptime

        // Uptime data is stored as returned, without Trim or Sort.
        if( this._components.Contains( Component.UpTime ) )
        {
            //uptime
            ReportProgress( worker, step * currentStep++, BriveZo.Reporter.Core.Resources.Repport.LoadingUpTime );
            data.UpTimeData = ReportingService.GetUpTimeData( Filters() );
        }

        if( worker != null && worker.CancellationPending ) 
        {
            return;
        }

        #endregion

        #region Players

        // Each player entry gets an icon image, or null, through FillImagePlayers. The cast of
        // Player.GetAll to List<Player> has the same run-time requirement as the Country cast.
        if( this._components.Contains( Component.Players ) )
        {
            ReportProgress( worker, step * currentStep++, BriveZo.Resources.Properties.Resources.LoadingPlayers );
            data.PlayersData = ReportingService.GetAllPlayersData( Filters() );

            FillImagePlayers(ApplicationInfo.ReferencePlayersJpgDataDirectory , data.PlayersData , (List<Player>)Player.GetAll());
        }

        if( worker != null && worker.CancellationPending ) 
        {
            return;
        }
        #endregion

        #region PlayersPlatform

        // Shares the players progress text but loads a time series, which is trimmed and sorted.
        if( this._components.Contains( Component.Platforms ) )
        {
            ReportProgress( worker, step * currentStep++, BriveZo.Resources.Properties.Resources.LoadingPlayers );
            data.PlayersPlatformData = ReportingService.GetPlayersPlatformSeries(Filters());
            data.PlayersPlatformData.Trim(Filters().From, Filters().To);
            data.PlayersPlatformData.Sort(new HistoricalDataTimeStampComparer());
        }

        if( worker != null && worker.CancellationPending ) 
        {
            return;
        }

        #endregion

        #region Top Medias By Plays

        // After loading, PrimaryKey is overwritten with the 1-based position in service order.
        // Example: the first media becomes "1".
        if( this._components.Contains( Component.TopMediasByPlays ) )
        {
            ReportProgress( worker, step * currentStep++, BriveZo.Reporter.Core.Resources.Repport.LoadingTopMedias );

            data.TopMediasByPlays = ReportingService.GetTopMediasByNumberTop40( Filters() );

            for( int i = 1; i <= data.TopMediasByPlays.Count; i++ )
            {
                HistoricalData hd = data.TopMediasByPlays[ i - 1 ];
                hd.PrimaryKey = i.ToString();
            }
        }

        if( worker != null && worker.CancellationPending ) 
        {
            return;
        }

        #endregion

        #region Top Medias By Users

        // Raw rows are kept in TopMediasByUsers. A separate summary groups them by PrimaryKey,
        // sorts them with the value comparer and keeps the first 100.
        if( this._components.Contains( Component.TopMediasByUsers ) )
        {
            ReportProgress( worker, step * currentStep++,BriveZo.Reporter.Core.Resources.Repport.LoadingTopMediasByVol );

            data.TopMediasByUsers = ReportingService.GetTopMediasByUsers( Filters() );

            data.TopMediasByUsersSummary = data.TopMediasByUsers.GroupSumByPrimaryKey();
            data.TopMediasByUsersSummary.Sort( new HistoricalDataValueComparer( false ) );

            data.TopMediasByUsersSummary = data.TopMediasByUsersSummary.returnTop( 100 );

            for( int i = 1; i <= data.TopMediasByUsersSummary.Count; i++ )
            {
                HistoricalData hd = data.TopMediasByUsersSummary[ i - 1 ];
                // Renumbering happens after grouping and truncation, so ranks run 1 to at most
                // 100. The raw list keeps its original keys.
                hd.PrimaryKey = i.ToString();
            }
        }

        if( worker != null && worker.CancellationPending ) 
        {
            return;
        }

        #endregion

        #region Top List Medias By Users

        // Issues its own call to the same service as the previous block and keeps the rows
        // unprocessed.
        if( this._components.Contains( Component.ListMediasByUsers ) )
        {
            ReportProgress( worker, step * currentStep++, BriveZo.Reporter.Core.Resources.Repport.LoadingTopMediasByVol2 );

            data.ListMediasByUsers = ReportingService.GetTopMediasByUsers( Filters() );
        }

        if( worker != null && worker.CancellationPending ) 
        {
            return;
        }

        #endregion

        #region Top Medias By Sessions

        // Follows the same group, sort, keep-100 and renumber sequence as the by-users block, but
        // on the by-sessions service data.
        if( this._components.Contains( Component.TopMediasBySessions ) )
        {
            ReportProgress( worker, step * currentStep++, BriveZo.Reporter.Core.Resources.Repport.LoadingTopMedias2 );

            data.TopMediasBySessions = ReportingService.GetTopMediasBySessions( Filters() );

            data.TopMediasBySessionsSummary = data.TopMediasBySessions.GroupSumByPrimaryKey();
            data.TopMediasBySessionsSummary.Sort( new HistoricalDataValueComparer( false ) );

            data.TopMediasBySessionsSummary = data.TopMediasBySessionsSummary.returnTop( 100 );

            for( int i = 1; i <= data.TopMediasBySessionsSummary.Count; i++ )
            {
                HistoricalData hd = data.TopMediasBySessionsSummary[ i - 1 ];
                hd.PrimaryKey = i.ToString();
            }
        }

        if( worker != null && worker.CancellationPending ) 
        {
            return;
        }

        #endregion

        #region Top List Medias By Sessions

        if( this._components.Contains( Component.ListMediasBySessions ) )
        {


            ReportProgress( worker, step * currentStep++, BriveZo.Reporter.Core.Resources.Repport.LoadingLMedias );

            // The raw rows are kept. The summary is a renumbered copy built by
            // GetMediasBySessionsSummary, so renumbering does not change the raw rows' keys.
            data.ListMediasBySessions = ReportingService.GetTopMediasBySessions( Filters() );
            data.ListMediasBySessionsSummary = GetMediasBySessionsSummary( data.ListMediasBySessions );
        }

        if( worker != null && worker.CancellationPending ) 
        {
            return;
        }

        #endregion

        #region Top Medias By Ath

        // The three ATH-based components below each make their own GetTopMediasByATh call with the
        // same filters. Each groups with GroupSumForATH and sorts by value; only TopMediasByAth is
        // then cut to 100.
        if( this._components.Contains( Component.RoyaltyReport ) )
        {
            ReportProgress(worker, step * currentStep++, BriveZo.Reporter.Core.Resources.Repport.LoadingReportingAth);

            data.RoyaltyReport = ReportingService.GetTopMediasByATh(Filters());
            data.RoyaltyReport = data.RoyaltyReport.GroupSumForATH();
            data.RoyaltyReport.Sort(new HistoricalDataValueComparer(false));
        }
        if( worker != null && worker.CancellationPending ) 
        {
            return;
        }

        #endregion

        #region Top List Media By Ath

        if( this._components.Contains( Component.ContentListByAth ) )
        {
            ReportProgress(worker, step * currentStep++, BriveZo.Reporter.Core.Resources.Repport.LoadingReportingAth);

            data.ListMediasByAth = ReportingService.GetTopMediasByATh(Filters());
            data.ListMediasByAth = data.ListMediasByAth.GroupSumForATH();
            data.ListMediasByAth.Sort(new HistoricalDataValueComparer(false));
        }

        if( worker != null && worker.CancellationPending ) 
        {
            return;
        }

        #endregion

        #region Top Medias By Ath Details

        if( this._components.Contains( Component.TopMediasByAth ) )
        {
            ReportProgress(worker, step * currentStep++, BriveZo.Reporter.Core.Resources.Repport.LoadingReportingAth);

            data.TopMediasByAth = ReportingService.GetTopMediasByATh(Filters());
            data.TopMediasByAth = data.TopMediasByAth.GroupSumForATH();
            data.TopMediasByAth.Sort(new HistoricalDataValueComparer(false));
            data.TopMediasByAth = data.TopMediasByAth.returnTop(100);
        }

        if( worker != null && worker.CancellationPending ) 
        {
            return;
        }

        #endregion

        #region Royalty Report Details

        // The details are sorted by timestamp only, with no grouping or trimming.
        if( this._components.Contains( Component.RoyaltyReportDetails ) )
        {
            ReportProgress(worker, step * currentStep++, BriveZo.Reporter.Core.Resources.Repport.LoadingReportingAth);

            data.RoyaltyReportDetails = ReportingService.GetRoyaltyDetails(Filters());
            data.RoyaltyReportDetails.Sort(new HistoricalDataTimeStampComparer());
        }

        if (worker != null && worker.CancellationPending) 
        {
            return;
        }

        #endregion

      

        // Reached only when no cancellation check returned early. Assigning DataSource here
        // publishes the whole dataset at once to whatever is bound to the source.
        this.GetReportsComponentDataBindingSource().DataSource = data;

        ReportProgress( worker, 100, BriveZo.Reporter.Core.Resources.Repport.LoadingOfDataIsFinished );

        // Blocks the calling thread for one second after the 100 % report before Start returns.
        System.Threading.Thread.Sleep( 1000 );

       
        #endregion
    }
    /// <summary>
    /// The referrers summed by the host of their address (with or without its scheme), the most visited first
    /// and numbered in that order.
    /// </summary>
    internal static HistoricalDataList GetReferrersByDomain( HistoricalDataList referrersByUrl )
    {
        // Starts empty and is fed one single-value entry per URL, which AddSum merges by host.
        HistoricalDataList referrersByDomain = new HistoricalDataList();

        foreach( HistoricalData hd in referrersByUrl )
        {
            string url = hd.PrimaryKey;

            if( !url.Contains( @"://" ) )
            {
                url = @"http://" + url;
            }

            url = new Uri( url ).Host;

            // Only Value is carried over. Other fields of the URL entry, including its rank in
            // SecondaryKey, are not copied.
            HistoricalData hodDomain = new HistoricalData();
            hodDomain.PrimaryKey = url;
            hodDomain.Value = hd.Value;

            referrersByDomain.AddSum( hodDomain );

        }

        // Sorted with the total-descending comparer, then ranked from 1 in that order in
        // SecondaryKey, the same field used for URL ranks.
        referrersByDomain.Sort( new HistoricalDataTotalDescendingComparer() );

        for( int i = 1; i <= referrersByDomain.Count; i++ )
        {
            referrersByDomain[ i - 1 ].SecondaryKey = i.ToString();
        }
        return referrersByDomain;
    }

    /// <summary>
    /// A copy of the medias in the order they were played, keyed by their position; the medias keep their keys.
    /// </summary>
    internal static HistoricalDataList GetMediasBySessionsSummary( HistoricalDataList medias )
    {
        // Each media is copied field by field, so the renumbering below changes the copies and not
        // the entries of the list passed in.
        HistoricalDataList summary = new HistoricalDataList();
        foreach( HistoricalData media in medias )
        {
            summary.AddWithoutCheck( new HistoricalData
            {
                TimeStamp = media.TimeStamp, Description = media.Description, BinaryData = media.BinaryData,
                PrimaryKey = media.PrimaryKey, SecondaryKey = media.SecondaryKey, Details = media.Details,
                Value = media.Value, Value2 = media.Value2, Value3 = media.Value3, Value4 = media.Value4,
                ValueCompared = media.ValueCompared, Value2Compared = media.Value2Compared,
                Value3Compared = media.Value3Compared, Value4Compared = media.Value4Compared
            } );
        }

        // Ordered by timestamp. PrimaryKey is then replaced with the 1-based position, so the
        // earliest entry gets "1".
        summary.Sort(new HistoricalDataTimeStampComparer());

        for (int i = 1; i <= summary.Count; i++)
        {
            HistoricalData hd = summary[i - 1];
            hd.PrimaryKey = i.ToString();
        }
        return summary;
    }

    /// <summary>
    /// Sets BinaryData on every entry: a bitmap loaded from icon_players_&lt;code&gt;.jpg when a
    /// player matches and the file exists, otherwise null. Throws when list is null. players must
    /// be non-null because Find is called on it.
    /// </summary>
    internal static void FillImagePlayers(string directoryPath, HistoricalDataList list, List<Player> players)
    {
        if (list == null) 
        {
            throw new ArgumentNullException("list");
        }

       
        foreach (HistoricalData data in list)
        {

            // Only the player codes are upper-cased before comparing. SecondaryKey is compared as
            // stored, so it matches only when it is already in upper case.
            Player player = players.Find(x => x.Code.ToUpper() == data.SecondaryKey);

            // The file name uses the lower-cased code. With no matching player, the path is still
            // built with an empty code but is never opened, because the check below tests player
            // first.
            string pathdata = Path.Combine(directoryPath, string.Format(@"icon_players_{0}.jpg", player != null ? player.Code.ToLower() : string.Empty));
            if (player != null && System.IO.File.Exists(pathdata))
            {
                // Image.FromFile keeps the file open for as long as the image lives.
                data.BinaryData = (Bitmap)Image.FromFile(pathdata);
            }
            else
            {
                data.BinaryData = null;
            }
        }
    }

    /// <summary>
    /// Picks the unit label from powers of 1024: below 1024 bytes, below 1024² kilobytes, below
    /// 1024³ megabytes, otherwise gigabytes. Example: 2048 gives kilobytes.
    /// </summary>
    public String GetByteUnit( double max )
    {
        if( max < 1024 )
        {
            return BriveZo.Reporter.Core.Resources.Repport.Bytes;
        }
        else if( max >= 1024 && max < 1048576 )
        {
            return BriveZo.Reporter.Core.Resources.Repport.Kbytes;
        }
        else if( max >= 1048576 && max < 1073741824 )
        {
            return BriveZo.Reporter.Core.Resources.Repport.Mbytes;
        }
        return BriveZo.Reporter.Core.Resources.Repport.Gbytes;

    }

    /// <summary>
    /// Divides by the power of 1024 that GetByteUnit selects for the same max, so the value and the
    /// label agree. Example: max 2048 and value 512 give 0.5.
    /// </summary>
    public Double ScaleByUnit( double max, double value )
    {
        if( max < 1024 )
        {
            return value;
        }
        else if( max >= 1024 && max < 1048576 )
        {
            return value / 1024;
        }
        else if( max >= 1048576 && max < 1073741824 )
        {
            return value / 1048576;
        }
        return value / 1073741824;
    }
}
