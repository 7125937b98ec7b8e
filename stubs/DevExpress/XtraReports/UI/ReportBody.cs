// Stand-in for DevExpress (not served): a plain report renderer drawing with System.Drawing.
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.XtraReports.UI
{
    /// <summary>Prints the bands of a report or detail report: report headers once, then for each row its detail
    /// bands and detail reports in their order, then report footers. Page headers and footers are the writer's.</summary>
    internal static class ReportBody
    {
        /// <param name="rows">The rows to print, or null for one pass with the context as it is.</param>
        public static void Render(IList<Band> bands, ReportWriter writer, DataContext context, string member, IList<object> rows, int x)
        {
            var contexts = rows == null ? new List<DataContext> { context } : rows.Select(row => new DataContext(row, member, context)).ToList();
            var first = contexts.Count > 0 ? contexts[0] : context;
            var last = contexts.Count > 0 ? contexts[contexts.Count - 1] : context;
            foreach (var band in bands.OfType<ReportHeaderBand>())
                band.Render(writer, first, x);
            foreach (var row in contexts)
                foreach (var band in bands.Where(b => b is DetailBand || b is DetailReportBand))
                    band.Render(writer, row, x);
            foreach (var band in bands.OfType<ReportFooterBand>())
                band.Render(writer, last, x);
        }
    }
}
