/*
 * Builds report views: each loads a named report layout, adjusts its charts and title text from
 * the ReportFilters, and then either renders it and appends it to a parent report (BuildReport) or
 * wraps it in an XRSubreport whose report takes the caller's data as its DataSource
 * (CreateSubreport). HourlyLinesReport marks every hour of seven consecutive days with labelled
 * vertical lines, each line listing the shows airing at that hour. DateScaleChartReport picks the
 * X axis date unit from a precision derived from the filter range. SecondaryAxisReport adds a
 * percent axis scaled to the largest city value. ReportProcessingStrategy is an abstract base that
 * holds a report, filters, title and preview flag for background work with progress reporting.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraReports;
using DevExpress.XtraReports.UI;
using DevExpress.XtraCharts;
using log4net;
using BriveZo.Core.Win;
using BriveZo.Resources.Messages;
using BriveZo.Business.Domain;
using BriveZo.Business.Domain.Reporting;
using BriveZo.Business.Domain.Summaries;
using BriveZo.Business.Managers;
using BriveZo.Reporter.Core;

#region - HourlyLinesReport -

/// <summary>
/// Agrega un reporte 24/7. (grilla)
/// </summary>
internal sealed class HourlyLinesReport : BindingSourceBase, IBoundView
{
	/// <summary>
	/// Built on first read from the filters in effect at that moment and kept for the instance's
	/// lifetime; later filters do not rebuild it.
	/// </summary>
	private IList<MediaProgram> programs;
	/// <summary>
	/// Set by BuildReport or CreateSubreport before AddHourlyLines runs, because AddHourlyLines and
	/// Programs both read it.
	/// </summary>
	private ReportFilters currentFilters;
	/// <summary>
	/// The report whose day charts AddHourlyLines searches; assigned right after the layout is
	/// created or loaded.
	/// </summary>
	private XtraReport currentReport;

	public HourlyLinesReport(BindingSource data)
		: base(data)
	{
	}

	/// <summary>
	/// Fills seven day charts with 24 hour lines each, starting at the date part of From. For a
	/// From of 14:30 on some day, DayChart1 gets lines at 00:00 through 23:00 of that day and
	/// DayChart7 the same hours six days later. CurrentReport and CurrentFilters must be assigned
	/// before the first AddHourlyLines call, and the document is created only after all lines exist
	/// so that they appear in the pages appended to the parent report.
	/// </summary>
	public void BuildReport(XtraReport report, ReportFilters filter)
	{
		var scheduleReport = CreateReport(BriveZo.Resources.XtraResources.ScheduleReport);

		CurrentReport = scheduleReport;
		CurrentFilters = filter;
		AddHourlyLines(BriveZo.Resources.XtraResources.DayChart1, CurrentFilters.From.Date);
		AddHourlyLines(BriveZo.Resources.XtraResources.DayChart2, CurrentFilters.From.AddDays(1).Date);
		AddHourlyLines(BriveZo.Resources.XtraResources.DayChart3, CurrentFilters.From.AddDays(2).Date);
		AddHourlyLines(BriveZo.Resources.XtraResources.DayChart4, CurrentFilters.From.AddDays(3).Date);
		AddHourlyLines(BriveZo.Resources.XtraResources.DayChart5, CurrentFilters.From.AddDays(4).Date);
		AddHourlyLines(BriveZo.Resources.XtraResources.DayChart6, CurrentFilters.From.AddDays(5).Date);
		AddHourlyLines(BriveZo.Resources.XtraResources.DayChart7, CurrentFilters.From.AddDays(6).Date);

		scheduleReport.CreateDocument(false);
		AddReport(report, scheduleReport);
	}

	/// <summary>
	/// Same seven-day line setup as BuildReport, but no document is created; the loaded report is
	/// bound to data and handed to the subreport. It is an instance method, unlike the static
	/// CreateSubreport methods of the other views, because it uses the instance's current report,
	/// filters and program cache.
	/// </summary>
	public XRSubreport CreateSubreport(ReportFilters filters, object data)
	{
		var subReport = new XRSubreport();
		var scheduleReport = LoadReport(BriveZo.Resources.XtraResources.ScheduleReport);

		CurrentReport = scheduleReport;
		CurrentFilters = filters;
		AddHourlyLines(BriveZo.Resources.XtraResources.DayChart1, CurrentFilters.From.Date);
		AddHourlyLines(BriveZo.Resources.XtraResources.DayChart2, CurrentFilters.From.AddDays(1).Date);
		AddHourlyLines(BriveZo.Resources.XtraResources.DayChart3, CurrentFilters.From.AddDays(2).Date);
		AddHourlyLines(BriveZo.Resources.XtraResources.DayChart4, CurrentFilters.From.AddDays(3).Date);
		AddHourlyLines(BriveZo.Resources.XtraResources.DayChart5, CurrentFilters.From.AddDays(4).Date);
		AddHourlyLines(BriveZo.Resources.XtraResources.DayChart6, CurrentFilters.From.AddDays(5).Date);
		AddHourlyLines(BriveZo.Resources.XtraResources.DayChart7, CurrentFilters.From.AddDays(6).Date);

		scheduleReport.DataSource = data;
		subReport.ReportSource = scheduleReport;

		return subReport;
	}

	private ReportFilters CurrentFilters
	{
		get { return currentFilters; }
		set { currentFilters = value; }
	}

	private XtraReport CurrentReport
	{
		get { return currentReport; }
		set { currentReport = value; }
	}

	/// <summary>
	/// Distinct non-null media programs of the selected servers, kept in server order; a program
	/// shared by several servers appears once, as decided by List.Contains.
	/// </summary>
	private IList<MediaProgram> Programs
	{
		get
		{
			if (programs == null)
			{
				programs = new List<MediaProgram>();
				foreach (Server server in CurrentFilters.Servers)
				{
					if (server.MediaProgram != null && !programs.Contains(server.MediaProgram))
						programs.Add(server.MediaProgram);
				}
			}
			return programs;
		}
	}

	/// <summary>
	/// Adds one line per hour, from hour 0 to 23, to the chart with the given name; the callers
	/// pass a date already truncated to midnight, so the times land exactly on the hours. If no
	/// control has that name or it is not an XRChart, the cast yields null and AddConstantLine
	/// throws when it reads the chart's diagram. Each title uses a new 5-point regular font and is
	/// drawn above its line.
	/// </summary>
	private void AddHourlyLines(string chartName, DateTime day)
	{
		for (int hour = 0; hour < 24; hour++)
		{
			var time = day.AddHours(hour);
			AddConstantLine(CurrentReport.FindControl(chartName, true) as XRChart, time, GetHourText(time), false,
				new Font(BriveZo.Resources.XtraResources.ConstantLineFont, 5f, FontStyle.Regular));
		}
	}

	/// <summary>
	/// Adds a dashed, black, 1-pixel constant line at axisValue on the X axis of the chart's
	/// XYDiagram, titled with text near the axis start and shown in the legend. A null font falls
	/// back to 10-point bold. The chart's diagram must be an XYDiagram, or the cast gives null and
	/// the Add call throws.
	/// </summary>
	public void AddConstantLine(XRChart chart, object axisValue, string text, bool showBelowLine, Font font)
	{
		var diagram = chart.Diagram as XYDiagram;
		var line = new ConstantLine(text);
		diagram.AxisX.ConstantLines.Add(line);
		line.AxisValue = axisValue;
		line.Visible = true;
		line.ShowInLegend = true;
		line.LegendText = BriveZo.Resources.XtraResources.ConstantLineLegend;
		line.ShowBehind = false;
		line.Title.Visible = true;
		line.Title.Text = text;
		line.Title.TextColor = Color.Black;
		line.Title.Antialiasing = false;
		line.Title.Font = font != null ? font : new Font(BriveZo.Resources.XtraResources.ConstantLineFont, 10f, FontStyle.Bold);
		line.Title.ShowBelowLine = showBelowLine;
		line.Title.Alignment = ConstantLineTitleAlignment.Near;
		line.Color = Color.Black;
		line.LineStyle.DashStyle = DashStyle.Dash;
		line.LineStyle.Thickness = 1;
	}

	/// <summary>
	/// Starts with the hour formatted by HourFormat, then appends each program's show name at that
	/// time through ShowNameFormat. Programs with no show at that time add nothing, so with two
	/// programs where only one is airing, the text is the hour plus one formatted name.
	/// </summary>
	private string GetHourText(DateTime time)
	{
		var text = new StringBuilder();
		text.Append(time.ToString(BriveZo.Resources.XtraResources.HourFormat));
		string showName;
		foreach (MediaProgram program in Programs)
		{
			showName = program.GetShowName(time);
			if (!string.IsNullOrEmpty(showName))
				text.AppendFormat(BriveZo.Resources.XtraResources.ShowNameFormat, showName);
		}
		return text.ToString();
	}
}
#endregion

#region - SimpleReportA -

internal sealed class SimpleReportA : BindingSourceBase, IBoundView
{
	public SimpleReportA(BindingSource data)
		: base(data)
	{
	}

	/// <summary>
	/// The filter is not used; the layout is rendered as created and appended to the parent report.
	/// </summary>
	public void BuildReport(XtraReport report, ReportFilters filter)
	{
		var homeReport = CreateReport(BriveZo.Resources.XtraResources.HomeReport);
		homeReport.CreateDocument(false);
		AddReport(report, homeReport);
	}

	/// <summary>
	/// Static and filter-independent: the home layout is loaded and data becomes its DataSource
	/// unchanged.
	/// </summary>
	public static XRSubreport CreateSubreport(ReportFilters filters, object data)
	{
		var subReport = new XRSubreport();
		var homeReport = LoadReport(BriveZo.Resources.XtraResources.HomeReport);

		homeReport.DataSource = data;
		subReport.ReportSource = homeReport;

		return subReport;
	}
}
#endregion

#region - SimpleReportB -

internal sealed class SimpleReportB : BindingSourceBase, IBoundView
{
	public SimpleReportB(BindingSource data)
		: base(data)
	{
	}

	/// <summary>
	/// Renders the share layout as created; no filter-driven changes are made before the document
	/// is built.
	/// </summary>
	public void BuildReport(XtraReport report, ReportFilters filter)
	{
		var scheduleReport = CreateReport(BriveZo.Resources.XtraResources.ShareReport);

		scheduleReport.CreateDocument(false);
		AddReport(report, scheduleReport);
	}

	public static XRSubreport CreateSubreport(ReportFilters filters, object data)
	{
		var subReport = new XRSubreport();
		var scheduleReport = LoadReport(BriveZo.Resources.XtraResources.ShareReport);

		scheduleReport.DataSource = data;
		subReport.ReportSource = scheduleReport;

		return subReport;
	}
}
#endregion

#region - ChartTextReport -

internal sealed class ChartTextReport : BindingSourceBase, IBoundView
{
	public ChartTextReport(BindingSource data)
		: base(data)
	{
	}

	/// <summary>
	/// Configures the listeners chart's date axis with the Daily kind and replaces the title text
	/// with the compared-period text before rendering, so both changes appear in the appended
	/// pages.
	/// </summary>
	public void BuildReport(XtraReport report, ReportFilters filter)
	{
		var mainReport = CreateReport(BriveZo.Resources.XtraResources.MainReport);

		ReportChartHelper.ConfigureDateTimeAxis(filter,
			mainReport.FindControl(BriveZo.Resources.XtraResources.ListenersChart, true) as XRChart,
			HistoryEnums.Daily);
		mainReport.FindControl(BriveZo.Resources.XtraResources.Title, true).Text = ReportChartHelper.GetComparedPeriodText(filter);

		mainReport.CreateDocument(false);
		AddReport(report, mainReport);
	}

	/// <summary>
	/// Same chart and title setup as BuildReport, without rendering; the report is bound to data
	/// instead.
	/// </summary>
	public static XRSubreport CreateSubreport(ReportFilters filters, object data)
	{
		var subReport = new XRSubreport();
		var mainReport = LoadReport(BriveZo.Resources.XtraResources.MainReport);

		ReportChartHelper.ConfigureDateTimeAxis(filters,
			mainReport.FindControl(BriveZo.Resources.XtraResources.ListenersChart, true) as XRChart,
			HistoryEnums.Daily);
		mainReport.FindControl(BriveZo.Resources.XtraResources.Title, true).Text = ReportChartHelper.GetComparedPeriodText(filters);

		mainReport.DataSource = data;
		subReport.ReportSource = mainReport;

		return subReport;
	}
}
#endregion

#region - ReportProcessingStrategy -

/// <summary>
/// Holds the report, filters and title passed at construction, plus a preview flag that stays false
/// until SetPreview is called. Subclasses do the work in Start and report progress through
/// ReportProgress.
/// </summary>
internal abstract class ReportProcessingStrategy : IProcessingStrategy
{
	/// <summary>
	/// One logger shared by all subclasses, named after this base type.
	/// </summary>
	private static ILog log = LogManager.GetLogger(typeof(ReportProcessingStrategy));

	private bool preview;
	private XtraReport report;
	private ReportFilters filters;
	private string title;

	protected ReportProcessingStrategy(XtraReport report, ReportFilters filters, string title)
	{
		SetReport(report);
		SetFilters(filters);
		SetTitle(title);
	}

	/// <summary>
	/// Runs on a BackgroundWorker; the arguments and the DoWorkEventArgs come from the worker's
	/// DoWork call.
	/// </summary>
	public abstract void Start(object[] args, BackgroundWorker worker, DoWorkEventArgs e);

	public abstract string Introduction
	{
		get;
	}

	public bool IsPreview()
	{
		return preview;
	}

	public void SetPreview(bool value)
	{
		preview = value;
	}

	public XtraReport Report()
	{
		return report;
	}

	public void SetReport(XtraReport value)
	{
		report = value;
	}

	public ReportFilters Filters()
	{
		return filters;
	}

	public void SetFilters(ReportFilters value)
	{
		filters = value;
	}

	public string Title()
	{
		return title;
	}

	public void SetTitle(string value)
	{
		title = value;
	}

	/// <summary>
	/// Same line setup as HourlyLinesReport.AddConstantLine: a dashed black line on the X axis of
	/// an XYDiagram, with a 10-point bold title font when font is null.
	/// </summary>
	public void AddConstantLine(XRChart chart, object axisValue, string text, bool showBelowLine, Font font)
	{
		var diagram = chart.Diagram as XYDiagram;
		var line = new ConstantLine(text);
		diagram.AxisX.ConstantLines.Add(line);
		line.AxisValue = axisValue;
		line.Visible = true;
		line.ShowInLegend = true;
		line.LegendText = BriveZo.Resources.XtraResources.ConstantLineLegend;
		line.ShowBehind = false;
		line.Title.Visible = true;
		line.Title.Text = text;
		line.Title.TextColor = Color.Black;
		line.Title.Antialiasing = false;
		line.Title.Font = font != null ? font : new Font(BriveZo.Resources.XtraResources.ConstantLineFont, 10f, FontStyle.Bold);
		line.Title.ShowBelowLine = showBelowLine;
		line.Title.Alignment = ConstantLineTitleAlignment.Near;
		line.Color = Color.Black;
		line.LineStyle.DashStyle = DashStyle.Dash;
		line.LineStyle.Thickness = 1;
	}

	/// <summary>
	/// Caps progress at 100, so 130 is reported as 100; values below 0 are passed on unchanged.
	/// Without a worker, the message is only logged. message must not be null, because ToString is
	/// called on it on both paths.
	/// </summary>
	protected void ReportProgress(BackgroundWorker worker, int progress, object message)
	{
		if (progress > 100)
			progress = 100;

		if (worker != null)
			worker.ReportProgress(progress, new ProgressWithCode(BriveZo.Resources.XtraResources.ProgressCode, message.ToString(), progress));

		log.InfoFormat(BriveZo.Resources.XtraResources.ProgressLogFormat, message.ToString(), progress);
	}
}
#endregion

#region - DateScaleChartReport -

/// <summary>
/// Bandwidth chart whose X axis unit follows the span of the filter dates.
/// </summary>
internal sealed class DateScaleChartReport : BindingSourceBase, IBoundView
{
	public DateScaleChartReport(BindingSource data)
		: base(data)
	{
	}

	/// <summary>
	/// Derives a precision from From and To, then sets the axis unit one step coarser than that
	/// precision: Monthly uses quarters, Weekly months, Daily weeks and Hourly days. Period and
	/// Every15min switch to automatic averaging. Any other value keeps the manual mode set just
	/// before the switch, with the unit already in the layout.
	/// </summary>
	public void BuildReport(XtraReport report, ReportFilters filter)
	{
		var bandwidthReport = CreateReport(BriveZo.Resources.XtraResources.BandwidthReport);

		var precision = ReportingHelper.GetPrecisionFromDates(filter.From, filter.To, HistoryEnums.Bandwidth);

		var chart = bandwidthReport.FindControl(BriveZo.Resources.XtraResources.ListenersChart, true) as XRChart;
		var diagram = chart.Diagram as XYDiagram;
		diagram.AxisX.DateTimeScaleMode = DateTimeScaleMode.Manual;

		switch (precision)
		{
			case HistoryPrecision.Monthly:
				diagram.AxisX.DateTimeScaleMode = DateTimeScaleMode.Manual;
				diagram.AxisX.DateTimeMeasureUnit = DateTimeMeasurementUnit.Quarter;
				diagram.AxisX.DateTimeGridAlignment = DateTimeMeasurementUnit.Quarter;
				break;
			case HistoryPrecision.Weekly:
				diagram.AxisX.DateTimeScaleMode = DateTimeScaleMode.Manual;
				diagram.AxisX.DateTimeMeasureUnit = DateTimeMeasurementUnit.Month;
				diagram.AxisX.DateTimeGridAlignment = DateTimeMeasurementUnit.Month;
				break;
			case HistoryPrecision.Daily:
				diagram.AxisX.DateTimeScaleMode = DateTimeScaleMode.Manual;
				diagram.AxisX.DateTimeMeasureUnit = DateTimeMeasurementUnit.Week;
				diagram.AxisX.DateTimeGridAlignment = DateTimeMeasurementUnit.Week;
				break;
			case HistoryPrecision.Hourly:
				diagram.AxisX.DateTimeScaleMode = DateTimeScaleMode.Manual;
				diagram.AxisX.DateTimeMeasureUnit = DateTimeMeasurementUnit.Day;
				diagram.AxisX.DateTimeGridAlignment = DateTimeMeasurementUnit.Day;
				break;
			case HistoryPrecision.Period:
			case HistoryPrecision.Every15min:
				diagram.AxisX.DateTimeScaleMode = DateTimeScaleMode.AutomaticAverage;
				break;
		}
		// Labels are unstaggered only on this path; CreateSubreport keeps the layout's own
		// setting.
		diagram.AxisX.Label.Staggered = false;

		// Runs after the switch, so whatever it sets on the same axis replaces the switch's
		// choices.
		ReportChartHelper.ConfigureDateTimeAxis(filter, chart, HistoryEnums.Daily);
		ReportChartHelper.ApplyLabelFormat(filter, bandwidthReport.FindControl(BriveZo.Resources.XtraResources.Title, true) as XRLabel, HistoryEnums.Daily);
		// The title is formatted first and its text is then replaced with the compared-period
		// text.
		bandwidthReport.FindControl(BriveZo.Resources.XtraResources.Title, true).Text = ReportChartHelper.GetComparedPeriodText(filter);

		bandwidthReport.CreateDocument(false);
		AddReport(report, bandwidthReport);
	}

	/// <summary>
	/// Same precision-to-unit mapping as BuildReport, applied to the loaded report, which is then
	/// bound to data instead of being rendered.
	/// </summary>
	public static XRSubreport CreateSubreport(ReportFilters filters, object data)
	{
		var subReport = new XRSubreport();
		var bandwidthReport = LoadReport(BriveZo.Resources.XtraResources.BandwidthReport);
		var precision = ReportingHelper.GetPrecisionFromDates(filters.From, filters.To, HistoryEnums.Bandwidth);

		var chart = bandwidthReport.FindControl(BriveZo.Resources.XtraResources.ListenersChart, true) as XRChart;
		var diagram = chart.Diagram as XYDiagram;
		diagram.AxisX.DateTimeScaleMode = DateTimeScaleMode.Manual;

		switch (precision)
		{
			case HistoryPrecision.Monthly:
				diagram.AxisX.DateTimeScaleMode = DateTimeScaleMode.Manual;
				diagram.AxisX.DateTimeMeasureUnit = DateTimeMeasurementUnit.Quarter;
				diagram.AxisX.DateTimeGridAlignment = DateTimeMeasurementUnit.Quarter;
				break;
			case HistoryPrecision.Weekly:
				diagram.AxisX.DateTimeScaleMode = DateTimeScaleMode.Manual;
				diagram.AxisX.DateTimeMeasureUnit = DateTimeMeasurementUnit.Month;
				diagram.AxisX.DateTimeGridAlignment = DateTimeMeasurementUnit.Month;
				break;
			case HistoryPrecision.Daily:
				diagram.AxisX.DateTimeScaleMode = DateTimeScaleMode.Manual;
				diagram.AxisX.DateTimeMeasureUnit = DateTimeMeasurementUnit.Week;
				diagram.AxisX.DateTimeGridAlignment = DateTimeMeasurementUnit.Week;
				break;
			case HistoryPrecision.Hourly:
				diagram.AxisX.DateTimeScaleMode = DateTimeScaleMode.Manual;
				diagram.AxisX.DateTimeMeasureUnit = DateTimeMeasurementUnit.Day;
				diagram.AxisX.DateTimeGridAlignment = DateTimeMeasurementUnit.Day;
				break;
			case HistoryPrecision.Period:
			case HistoryPrecision.Every15min:
				diagram.AxisX.DateTimeScaleMode = DateTimeScaleMode.AutomaticAverage;
				break;
		}

		ReportChartHelper.ConfigureDateTimeAxis(filters, chart, HistoryEnums.Daily);
		ReportChartHelper.ApplyLabelFormat(filters, bandwidthReport.FindControl(BriveZo.Resources.XtraResources.Title, true) as XRLabel, HistoryEnums.Daily);
		bandwidthReport.FindControl(BriveZo.Resources.XtraResources.Title, true).Text = ReportChartHelper.GetComparedPeriodText(filters);

		bandwidthReport.DataSource = data;
		subReport.ReportSource = bandwidthReport;

		return subReport;
	}
}
#endregion

#region - SecondaryAxisReport -

internal sealed class SecondaryAxisReport : BindingSourceBase, IBoundView
{
	public SecondaryAxisReport(BindingSource data)
		: base(data)
	{
	}

	/// <summary>
	/// Renders the top-cities layout as created; the secondary percent axis is added only by
	/// CreateSecondaryAxisSubreport.
	/// </summary>
	public void BuildReport(XtraReport report, ReportFilters filter)
	{
		var topCitiesReport = CreateReport(BriveZo.Resources.XtraResources.TopCitiesReport);
		topCitiesReport.CreateDocument(false);
		AddReport(report, topCitiesReport);
	}

	/// <summary>
	/// data must be a BindingSource whose DataSource is a ReportsComponentData; otherwise a cast
	/// yields null and the loop throws. The secondary axis spans 0 to the largest city share plus a
	/// tenth.
	/// </summary>
	public static XRSubreport CreateSecondaryAxisSubreport(ReportFilters filters, object data)
	{
		var subReport = new XRSubreport();
		var bsData = data as BindingSource;
		var listeners = bsData.DataSource as ReportsComponentData;

		double otherCountries = 0;
		double totalCountries = 0;
		// totalCountries sums every row, while otherCountries keeps the largest value among rows
		// whose key is not NotAvailable. With values 50, 30 and 20, where the 20 row is
		// NotAvailable, the total is 100 and the maximum is 50.
		foreach (HistoricalData country in listeners.CitiesData)
		{
			totalCountries = totalCountries + country.Value;
			if (country.PrimaryKey != BriveZo.Resources.Messages.Resources.NotAvailable)
				otherCountries = Math.Max(otherCountries, country.Value);
		}

		// In the example above, the share is 0.5 and the axis maximum is 0.55. A zero total gives
		// 0, which avoids dividing by zero.
		var otherListenersPer = totalCountries > 0 ? otherCountries / totalCountries : 0;
		var maxValue = otherListenersPer + (otherListenersPer / 10);
		var topCitiesReport = LoadReport(BriveZo.Resources.XtraResources.TopCitiesReport);
		var chart = topCitiesReport.FindControl(BriveZo.Resources.XtraResources.ListenersChart, true) as XRChart;
		var diagram = chart.Diagram as XYDiagram;
		var secondaryAxisY = new SecondaryAxisY();

		secondaryAxisY.Range.MinValue = 0;
		// With a zero maximum, no upper bound is set, so the axis keeps its default range.
		if (maxValue > 0)
			secondaryAxisY.Range.MaxValue = maxValue;
		secondaryAxisY.Label.Angle = 0;
		secondaryAxisY.NumericOptions.Format = NumericFormat.Percent;
		// Shares above 0.2 are shown as whole percents; smaller shares get one decimal, so 0.15
		// with an axis top of 0.165 still shows distinct ticks.
		secondaryAxisY.NumericOptions.Precision = otherListenersPer > 0.2 ? 0 : 1;

		diagram.SecondaryAxesY.Add(secondaryAxisY);

		topCitiesReport.DataSource = data;
		subReport.ReportSource = topCitiesReport;

		return subReport;
	}
}
#endregion

#region - PlainSubreportReport -

/// <summary>
/// Has only the static subreport factory; there is no BuildReport here.
/// </summary>
internal sealed class PlainSubreportReport : BindingSourceBase, IBoundView
{
	public PlainSubreportReport(BindingSource data)
		: base(data)
	{
	}

	/// <summary>
	/// The filter is not used; the by-country layout is loaded and bound to data as is.
	/// </summary>
	public static XRSubreport CreateSubreport(ReportFilters filter, object data)
	{
		var subReport = new XRSubreport();
		var locationReport = LoadReport(BriveZo.Resources.XtraResources.UniqueByCountryReport);

		locationReport.DataSource = data;
		subReport.ReportSource = locationReport;

		return subReport;
	}
}
#endregion

#region - BandwidthChartReport -

internal sealed class BandwidthChartReport : BindingSourceBase, IBoundView
{
	public BandwidthChartReport(BindingSource data)
		: base(data)
	{
	}

	/// <summary>
	/// Reads MaxBandwidth from this view's own binding source, whose DataSource must be a
	/// ReportsComponentData or the cast throws. The first series' legend becomes MaxBandwidthLegend
	/// followed by the byte unit label for that value. The date axis uses the Daily kind, while the
	/// title label is formatted with the Stream kind.
	/// </summary>
	public void BuildReport(XtraReport report, ReportFilters filter)
	{
		var streamReport = CreateReport(BriveZo.Resources.XtraResources.StreamReport);

		ReportChartHelper.ConfigureDateTimeAxis(filter,
			streamReport.FindControl(BriveZo.Resources.XtraResources.bandWidthChart, true) as XRChart,
			HistoryEnums.Daily);

		ReportChartHelper.ApplyLabelFormat(filter,
			streamReport.FindControl(BriveZo.Resources.XtraResources.Title, true) as XRLabel,
			HistoryEnums.Stream);

		(streamReport.FindControl(BriveZo.Resources.XtraResources.bandWidthChart, true) as XRChart).Series[0].LegendText =
			BriveZo.Resources.XtraResources.MaxBandwidthLegend +
			ReportChartHelper.GetByteUnitLabel(((ReportsComponentData)GetBindingSource().DataSource).MaxBandwidth);

		// Set after ApplyLabelFormat, so the compared-period text replaces whatever text the label
		// had.
		streamReport.FindControl(BriveZo.Resources.XtraResources.Title, true).Text = ReportChartHelper.GetComparedPeriodText(filter);

		streamReport.CreateDocument(false);
		AddReport(report, streamReport);
	}

	/// <summary>
	/// Same setup as BuildReport, but MaxBandwidth comes from the data argument, which must be a
	/// BindingSource over a ReportsComponentData.
	/// </summary>
	public static XRSubreport CreateSubreport(ReportFilters filters, object data)
	{
		var subReport = new XRSubreport();
		var streamReport = LoadReport(BriveZo.Resources.XtraResources.StreamReport);

		ReportChartHelper.ConfigureDateTimeAxis(filters,
			streamReport.FindControl(BriveZo.Resources.XtraResources.bandWidthChart, true) as XRChart,
			HistoryEnums.Daily);

		ReportChartHelper.ApplyLabelFormat(filters,
			streamReport.FindControl(BriveZo.Resources.XtraResources.Title, true) as XRLabel,
			HistoryEnums.Stream);

		(streamReport.FindControl(BriveZo.Resources.XtraResources.bandWidthChart, true) as XRChart).Series[0].LegendText =
			BriveZo.Resources.XtraResources.MaxBandwidthLegend +
			ReportChartHelper.GetByteUnitLabel(((ReportsComponentData)((BindingSource)data).DataSource).MaxBandwidth);

		streamReport.FindControl(BriveZo.Resources.XtraResources.Title, true).Text = ReportChartHelper.GetComparedPeriodText(filters);

		streamReport.DataSource = data;
		subReport.ReportSource = streamReport;

		return subReport;
	}
}
#endregion

#region - ChartLabelReport -

internal sealed class ChartLabelReport : BindingSourceBase, IBoundView
{
	public ChartLabelReport(BindingSource data)
		: base(data)
	{
	}

	/// <summary>
	/// Configures the listeners chart's date axis, formats the AverageChart control as a label with
	/// the Daily kind, and sets the title to the compared-period text before binding data.
	/// </summary>
	public static XRSubreport CreateSubreport(ReportFilters filters, object data)
	{
		var subReport = new XRSubreport();
		var totalTimeReport = LoadReport(BriveZo.Resources.XtraResources.TotalTimeListeningReport);

		ReportChartHelper.ConfigureDateTimeAxis(filters,
			totalTimeReport.FindControl(BriveZo.Resources.XtraResources.ListenersChart, true) as XRChart,
			HistoryEnums.Daily);
		ReportChartHelper.ApplyLabelFormat(filters,
			totalTimeReport.FindControl(BriveZo.Resources.XtraResources.AverageChart, true) as XRLabel,
			HistoryEnums.Daily);
		totalTimeReport.FindControl(BriveZo.Resources.XtraResources.Title, true).Text = ReportChartHelper.GetComparedPeriodText(filters);

		totalTimeReport.DataSource = data;
		subReport.ReportSource = totalTimeReport;

		return subReport;
	}
}
#endregion

#region - SimpleReportC -

internal sealed class SimpleReportC : BindingSourceBase, IBoundView
{
	public SimpleReportC(BindingSource data)
		: base(data)
	{
	}

	/// <summary>
	/// Renders the unique-listeners layout without filter-driven changes.
	/// </summary>
	public void BuildReport(XtraReport report, ReportFilters filter)
	{
		var visitsReport = CreateReport(BriveZo.Resources.XtraResources.UniqueListenersReport);

		visitsReport.CreateDocument(false);
		AddReport(report, visitsReport);
	}

	/// <summary>
	/// Loads the same layout and binds it to data; the filters are not used.
	/// </summary>
	public static XRSubreport CreateSubreport(ReportFilters filters, object data)
	{
		var subReport = new XRSubreport();
		var visitsReport = LoadReport(BriveZo.Resources.XtraResources.UniqueListenersReport);

		visitsReport.DataSource = data;
		subReport.ReportSource = visitsReport;

		return subReport;
	}
}
#endregion
