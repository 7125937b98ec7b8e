// Stand-in for DevExpress (not served): a plain report renderer drawing with System.Drawing.
//
// THE LAYOUT FORMAT read by XtraReport.LoadLayout(Stream) (this stand-in's own plain XML, not the maker's):
//
//   <Report Name="Players" PaperKind="A4" Landscape="false" Margins="100,100,100,100" DataMember="">
//     <ReportHeader Height="60">
//       <Label Name="itemTitle" Bounds="0,0,650,30" Text="Players" Font="Arial, 14pt, style=Bold" TextAlignment="MiddleCenter" />
//       <Picture Name="logo" Bounds="650,0,100,50" Sizing="ZoomImage" />
//     </ReportHeader>
//     <Detail Height="20">
//       <Label Name="chartTitle" Bounds="0,0,300,20" Binding="Connections" FormatString="{0:#,##0} connections" />
//       <Chart Name="chart" Bounds="0,30,650,300" DataMember="PlayersData">   (SeriesDataMember="PrimaryKey": the first
//                                                                 series is drawn once for each value of that field)
//         <Series Name="Players" LegendText="Players" View="Bar" ArgumentDataMember="PrimaryKey" ValueDataMember="Value" />
//         <Series Name="Fixed" View="Line" Color="Red"><Point Argument="A" Value="3" /><Point Argument="B" Value="5" /></Series>
//         <AxisX DateTimeScaleMode="Manual" DateTimeGridAlignment="Day" DateTimeOptions.Format="Custom" DateTimeOptions.FormatString="dd.MM" />
//         <AxisY Range.MinValue="0"><ConstantLine Name="Limit" AxisValue="100" Color="Red" /></AxisY>
//         <SecondaryAxisY Range.MaxValue="1" NumericOptions.Format="Percent" />
//       </Chart>
//       <PivotGrid Name="xrPivotGrid1" Bounds="0,340,650,100" DataMember="CumeData">
//         <Field Name="PrimaryKey" FieldName="PrimaryKey" Caption="Stream" Area="RowArea" />
//         <Field Name="TimeStamp" FieldName="TimeStamp" Area="ColumnArea" ValueFormat.FormatString="dd.MM" />
//         <Field Name="Value" FieldName="Value" Caption="Listeners" Area="DataArea" SummaryType="Sum" ValueFormat.FormatString="{0:#,##0}" />
//       </PivotGrid>
//       <Subreport Name="inner" Bounds="0,450,650,10"><Report DataMember="..."> ...bands... </Report></Subreport>
//       <PageBreak Bounds="0,460,10,1" />
//     </Detail>
//     <DetailReport Name="list" DataMember="TopMediasByPlays">
//       <ReportHeader Height="20"><Label Bounds="0,0,300,20" Text="Title" /></ReportHeader>
//       <Detail Height="20"><Label Name="rowText" Bounds="0,0,300,20" Binding="PrimaryKey" /></Detail>
//     </DetailReport>
//     <ReportFooter Height="20" />   <PageHeader Height="30" />   <PageFooter Height="30" />
//   </Report>
//
// Elements: bands Report(Header|Footer), Page(Header|Footer), Detail, DetailReport (its own bands, printed for each
// row of its DataMember); controls Label, Picture, Chart, PivotGrid, Subreport (holds one <Report>), PageBreak; in a
// Chart: Series (with Point), AxisX, AxisY, SecondaryAxisY; in an axis: ConstantLine; in a PivotGrid: Field.
// Attributes are the public properties of the stand-in class (XRLabel, XRChart, Series, PivotGridFieldBase, ...);
// "A.B" sets property B of the object in property A; an element named after a property (AxisX, Title, ...) sets
// that object's properties. Values: numbers and booleans invariant, enums by name, Bounds="x,y,width,height" and
// Height in 1/100 inch from the band's top left, Margins="left,right,top,bottom", colours by name or #RRGGBB, Font as
// "Family, 9pt, style=Bold". Binding="member" binds a Label's Text (a Picture's Image) to a data member path of
// the row being printed (see DataContext), shown through FormatString ("{0:...}" or a plain format string).
// Names matter: code finds controls by Name through FindControl(name, true).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using DevExpress.XtraCharts;
using DevExpress.XtraPivotGrid;

namespace DevExpress.XtraReports.UI
{
    /// <summary>Reads the layout format described above into a report, in place of its bands.</summary>
    internal static class ReportLayoutLoader
    {
        private static readonly Dictionary<string, Type> Elements = new Dictionary<string, Type>
        {
            { "ReportHeader", typeof(ReportHeaderBand) }, { "ReportFooter", typeof(ReportFooterBand) },
            { "PageHeader", typeof(PageHeaderBand) }, { "PageFooter", typeof(PageFooterBand) },
            { "Detail", typeof(DetailBand) }, { "DetailReport", typeof(DetailReportBand) },
            { "Label", typeof(XRLabel) }, { "Picture", typeof(XRPictureBox) }, { "Chart", typeof(XRChart) },
            { "PivotGrid", typeof(XRPivotGrid) }, { "Subreport", typeof(XRSubreport) }, { "PageBreak", typeof(XRPageBreak) },
            { "Report", typeof(XtraReport) }, { "Series", typeof(Series) }, { "Point", typeof(SeriesPoint) },
            { "SecondaryAxisY", typeof(SecondaryAxisY) }, { "ConstantLine", typeof(ConstantLine) }, { "Field", typeof(PivotGridFieldBase) }
        };

        public static void Load(XtraReport report, Stream stream)
        {
            var root = XDocument.Load(stream).Root;
            if (root.Name.LocalName != "Report")
                throw new FormatException("A report layout starts with <Report>, not <" + root.Name.LocalName + ">.");
            report.Bands.Clear();
            Apply(root, report);
        }

        private static void Apply(XElement element, object target)
        {
            foreach (var attribute in element.Attributes().OrderBy(a => a.Name.LocalName == "Binding" ? 0 : 1))
                Set(target, attribute.Name.LocalName, attribute.Value);
            foreach (var child in element.Elements())
            {
                Type type;
                if (Elements.TryGetValue(child.Name.LocalName, out type))
                {
                    var item = Activator.CreateInstance(type);
                    Apply(child, item);
                    Add(target, item, child.Name.LocalName);
                }
                else
                {
                    var owner = target;
                    Apply(child, Find(ref owner, child.Name.LocalName).GetValue(owner, null));
                }
            }
        }

        private static void Add(object parent, object item, string name)
        {
            var chart = parent as XRChart;
            if (item is Band && parent is XtraReport)
                ((XtraReport)parent).Bands.Add((Band)item);
            else if (item is Band && parent is DetailReportBand)
                ((DetailReportBand)parent).Bands.Add((Band)item);
            else if (item is XtraReport && parent is XRSubreport)
                ((XRSubreport)parent).ReportSource = (XtraReport)item;
            else if (item is XRControl && !(item is Band) && parent is XRControl)
                ((XRControl)parent).Controls.Add((XRControl)item);
            else if (item is Series && chart != null)
                chart.Series.Add((Series)item);
            else if (item is SecondaryAxisY && chart != null)
                chart.Diagram.SecondaryAxesY.Add((SecondaryAxisY)item);
            else if (item is SeriesPoint && parent is Series)
                ((Series)parent).Points.Add((SeriesPoint)item);
            else if (item is ConstantLine && parent is Axis2D)
                ((Axis2D)parent).ConstantLines.Add((ConstantLine)item);
            else if (item is PivotGridFieldBase && parent is XRPivotGrid)
                ((XRPivotGrid)parent).Fields.Add((PivotGridFieldBase)item);
            else
                throw new FormatException("<" + name + "> cannot stand in " + parent.GetType().Name + ".");
        }

        private static void Set(object target, string name, string value)
        {
            var control = target as XRControl;
            if (control != null && name == "Binding")
            {
                control.DataBindings.Add(control is XRPictureBox ? "Image" : "Text", null, value);
                return;
            }
            if (control != null && name == "FormatString" && control.DataBindings.Count > 0)
            {
                control.DataBindings[0].FormatString = value;
                return;
            }
            var dot = name.IndexOf('.');
            if (dot > 0)
            {
                var inner = Find(ref target, name.Substring(0, dot)).GetValue(target, null);
                Set(inner, name.Substring(dot + 1), value);
                return;
            }
            var property = Find(ref target, name);
            property.SetValue(target, Convert(value, property.PropertyType), null);
        }

        /// <summary>The property of the target (for a chart also of its diagram, which then becomes the target).</summary>
        private static PropertyInfo Find(ref object target, string name)
        {
            var property = target.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
            if (property == null && target is XRChart)
            {
                target = ((XRChart)target).Diagram;
                property = target.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
            }
            if (property == null)
                throw new FormatException(target.GetType().Name + " has no property " + name + ".");
            return property;
        }

        private static object Convert(string value, Type type)
        {
            if (type == typeof(string) || type == typeof(object))
                return value;
            if (type == typeof(Color))
                return ColorTranslator.FromHtml(value);
            if (type == typeof(Margins))
            {
                var parts = value.Split(',').Select(p => int.Parse(p.Trim(), CultureInfo.InvariantCulture)).ToArray();
                return new Margins(parts[0], parts[1], parts[2], parts[3]);
            }
            if (type == typeof(Rectangle) || type == typeof(Size))
            {
                var parts = value.Split(',').Select(p => int.Parse(p.Trim(), CultureInfo.InvariantCulture)).ToArray();
                return type == typeof(Size) ? (object)new Size(parts[0], parts[1]) : new Rectangle(parts[0], parts[1], parts[2], parts[3]);
            }
            if (typeof(Image).IsAssignableFrom(type))
                return Image.FromStream(new MemoryStream(System.Convert.FromBase64String(value)));
            if (type.IsEnum)
                return Enum.Parse(type, value, true);
            return TypeDescriptor.GetConverter(type).ConvertFromInvariantString(value);
        }
    }
}
