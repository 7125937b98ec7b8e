/*
 * Builds the players subreport from the standard "Players" layout. It adds a right-hand percentage
 * axis whose top is set from the largest players value's share of the total. CreateSubreport
 * expects sourceData to be a BindingSource wrapping ReportsComponentData. It sums PlayersData,
 * then binds that same sourceData to the report.
 */
using System;
using System.Windows.Forms;
using BriveZo.Business.Managers;
using BriveZo.Business.Domain;
using BriveZo.Business.Domain.Reporting;
using DevExpress.XtraCharts;
using DevExpress.XtraReports.UI;
using BriveZo.Business.Domain.Summaries;
using BriveZo.Reporter.Core;

sealed class PlayersSubreport : BindingSourceBase, IBoundView
{
    public PlayersSubreport(BindingSource players) : base(players) { }
    public void CreateReportDocument(XtraReport template, ReportFilters reportFilters)
    {
        XtraReport newReport = GetStandardReport("Players");
        newReport.CreateDocument(false);
        AppendToTemplate(template, newReport);
    }

    public static XRSubreport CreateSubreport(ReportFilters reportFilters, object sourceData)
    {
        XRSubreport reportSubreport = new XRSubreport();
        BindingSource playersSource = sourceData as BindingSource;
        ReportsComponentData playersData = playersSource.DataSource as ReportsComponentData;
        double maxValue = 0, sum = 0;
        foreach (HistoricalData item in playersData.PlayersData)
        {
            sum += item.Value;
            maxValue = Math.Max(maxValue, item.Value);
        }
        // The largest item as a fraction of the total, padded by a tenth of itself. Values 30, 50
        // and 20 give sum 100 and 50/100 = 0.5, so the coefficient is 0.55 and the axis tops out
        // at 55%.
        double maxOnePercent = maxValue / sum;
        double coefficient = maxOnePercent + maxOnePercent / 10.0D;

        XtraReport report = BindingSourceBase.LoadStandardReport("Players");
        XRChart chart = (report.FindControl("chart", true) as XRChart);
        XYDiagram diagram = ((XYDiagram)chart.Diagram);
        SecondaryAxisY secondaryAxisYRight = new SecondaryAxisY();
        secondaryAxisYRight.Range.MinValue = 0;
        // When the sum is not positive, the maximum is left at the axis default and only the
        // minimum of 0 is set.
        if (sum > 0)
            secondaryAxisYRight.Range.MaxValue = coefficient;
        secondaryAxisYRight.Label.Angle = 0;
        secondaryAxisYRight.NumericOptions.Format = NumericFormat.Percent;
        secondaryAxisYRight.NumericOptions.Precision = 0;
        diagram.SecondaryAxesY.Add(secondaryAxisYRight);

        report.DataSource = sourceData;
        reportSubreport.ReportSource = report;
        return reportSubreport;
    }
}
