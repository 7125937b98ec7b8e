// Stand-in for DevExpress (not served): a plain report renderer drawing with System.Drawing.
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using DevExpress.XtraPrinting.Drawing;

namespace DevExpress.XtraPrinting
{
    /// <summary>Writes pages to a PDF file, each page one JPEG picture filling it.</summary>
    internal static class PdfPageWriter
    {
        public static void Write(string path, IList<Page> pages, PageWatermark watermark)
        {
            using (var file = File.Create(path))
            {
                var offsets = new List<long>();
                var pageIds = new StringBuilder();
                WriteText(file, "%PDF-1.4\n");
                for (var i = 0; i < pages.Count; i++)
                {
                    int pageId = 3 + i * 3, imageId = pageId + 1, contentId = pageId + 2;
                    pageIds.Append(pageId).Append(" 0 R ");
                    byte[] jpeg;
                    int width, height;
                    using (var image = pages[i].Render(watermark))
                    using (var buffer = new MemoryStream())
                    {
                        image.Save(buffer, ImageFormat.Jpeg);
                        jpeg = buffer.ToArray();
                        width = image.Width;
                        height = image.Height;
                    }
                    // One report unit is 1/100 inch; PDF points are 1/72 inch.
                    double w = width * 0.72, h = height * 0.72;
                    var content = string.Format(System.Globalization.CultureInfo.InvariantCulture, "q {0:0.##} 0 0 {1:0.##} 0 0 cm /Im Do Q", w, h);
                    Begin(file, offsets, pageId);
                    WriteText(file, string.Format(System.Globalization.CultureInfo.InvariantCulture,
                        "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 {0:0.##} {1:0.##}] /Resources << /XObject << /Im {2} 0 R >> >> /Contents {3} 0 R >>\nendobj\n", w, h, imageId, contentId));
                    Begin(file, offsets, imageId);
                    WriteText(file, "<< /Type /XObject /Subtype /Image /Width " + width + " /Height " + height + " /ColorSpace /DeviceRGB /BitsPerComponent 8 /Filter /DCTDecode /Length " + jpeg.Length + " >>\nstream\n");
                    file.Write(jpeg, 0, jpeg.Length);
                    WriteText(file, "\nendstream\nendobj\n");
                    Begin(file, offsets, contentId);
                    WriteText(file, "<< /Length " + content.Length + " >>\nstream\n" + content + "\nendstream\nendobj\n");
                }
                Begin(file, offsets, 1);
                WriteText(file, "<< /Type /Catalog /Pages 2 0 R >>\nendobj\n");
                Begin(file, offsets, 2);
                WriteText(file, "<< /Type /Pages /Kids [" + pageIds + "] /Count " + pages.Count + " >>\nendobj\n");
                var xref = file.Position;
                var table = new StringBuilder("xref\n0 " + (offsets.Count + 1) + "\n0000000000 65535 f \n");
                for (var id = 1; id <= offsets.Count; id++)
                    table.Append(offsets[id - 1].ToString("D10")).Append(" 00000 n \n");
                table.Append("trailer\n<< /Size " + (offsets.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
                WriteText(file, table.ToString());
            }
        }

        private static void Begin(Stream file, List<long> offsets, int id)
        {
            while (offsets.Count < id)
                offsets.Add(0);
            offsets[id - 1] = file.Position;
            WriteText(file, id + " 0 obj\n");
        }

        private static void WriteText(Stream file, string text)
        {
            var bytes = Encoding.ASCII.GetBytes(text);
            file.Write(bytes, 0, bytes.Length);
        }
    }
}
