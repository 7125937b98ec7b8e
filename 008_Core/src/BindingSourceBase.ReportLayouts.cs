using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using BriveZo.Core.Win.Extensibility;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

internal partial class BindingSourceBase
{
    public BindingSource GetBindingSource()
    {
        return bindingSource;
    }

    public void SetBindingSource(BindingSource value)
    {
        bindingSource = value;
    }

    /// <summary>
    /// A new report laid out by the layout embedded under that name (with or without its .repx extension).
    /// </summary>
    public static XtraReport LoadReport(string name)
    {
        Assembly assembly = typeof(BindingSourceBase).Assembly;
        Stream stream = string.IsNullOrEmpty(name) ? null : assembly.GetResourceStream(name) ?? assembly.GetResourceStream(name + ".repx");
        if (stream == null)
        {
            throw new FileNotFoundException("No report layout named '" + name + "' is embedded in " + assembly.GetName().Name + ".");
        }
        XtraReport report = new XtraReport();
        using (stream)
        {
            report.LoadLayout(stream);
        }
        return report;
    }

    /// <summary>
    /// A subreport printing the layout of that name with that data.
    /// </summary>
    public static XRSubreport CreateLayoutSubreport(string name, object data)
    {
        XRSubreport subreport = new XRSubreport();
        XtraReport report = LoadReport(name);
        report.DataSource = data;
        subreport.ReportSource = report;
        return subreport;
    }

    public static XtraReport GetReport(string name)
    {
        return LoadReport(name);
    }

    public static XtraReport GetResource(string name)
    {
        return LoadReport(name);
    }

    public static XtraReport LoadStandardReport(string name)
    {
        return LoadReport(name);
    }

    /// <summary>
    /// The layout of that name, printing this view's bound data.
    /// </summary>
    public XtraReport CreateReport(string name)
    {
        XtraReport report = LoadReport(name);
        report.DataSource = GetBindingSource();
        return report;
    }

    public XtraReport GetSub(string name)
    {
        return CreateReport(name);
    }

    public XtraReport GetStandardReport(string name)
    {
        return CreateReport(name);
    }

    /// <summary>
    /// Appends the printed pages of a report to another report's pages.
    /// </summary>
    public void AddReport(XtraReport report, XtraReport reportToAdd)
    {
        foreach (Page page in reportToAdd.Pages)
        {
            report.Pages.Add(page);
        }
    }

    public void PopulateParentReport(XtraReport report, XtraReport reportToAdd)
    {
        AddReport(report, reportToAdd);
    }

    public void AppendToTemplate(XtraReport report, XtraReport reportToAdd)
    {
        AddReport(report, reportToAdd);
    }

    public void SearchSubreportsAndReplaceData(XtraReport report, XtraReport reportToAdd)
    {
        AddReport(report, reportToAdd);
    }

    public void CorporativeLayout(XtraReport report, XtraReport reportToAdd)
    {
        AddReport(report, reportToAdd);
    }
}
