// Stand-in for DevExpress (not served): a plain report renderer drawing with System.Drawing.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraPrinting.Control;
using DevExpress.XtraPrinting.Drawing;

namespace DevExpress.XtraPrinting
{
    /// <summary>Holds a document's pages and carries out the preview's commands on them (export, print, and
    /// through the shown PrintControl: page, zoom and layout). Every export writes the plain page images: a PDF
    /// holds them as pictures, a picture export writes one PNG a page, other formats write those PNGs too.</summary>
    public class PrintingSystem : Component, ISupportInitialize
    {
        public PrintingSystem()
        {
            Pages = new PageList(this);
            Watermark = new PageWatermark();
        }

        public event EventHandler DocumentChanged;

        public PageList Pages { get; private set; }

        public PageWatermark Watermark { get; private set; }

        /// <summary>The control showing these pages, if any.</summary>
        internal PrintControl PrintControl { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public void ExecCommand(PrintingSystemCommand command)
        {
            ExecCommand(command, new object[0]);
        }

        /// <summary>Carries out a command; an export takes its file name from args[0] or asks for one.</summary>
        public void ExecCommand(PrintingSystemCommand command, object[] args)
        {
            var extension = ExportExtension(command);
            if (extension != null)
            {
                var path = args != null && args.Length > 0 ? args[0] as string : AskFileName(extension);
                if (path != null)
                    Export(path);
                return;
            }
            if (command == PrintingSystemCommand.Print || command == PrintingSystemCommand.QuickPrint)
            {
                Print();
                return;
            }
            if (PrintControl != null)
                PrintControl.ApplyCommand(command);
        }

        /// <summary>Writes the pages to a file chosen by its extension (see the class comment); returns the files written.</summary>
        public IList<string> Export(string path)
        {
            if (string.Equals(Path.GetExtension(path), ".pdf", StringComparison.OrdinalIgnoreCase))
            {
                ExportToPdf(path);
                return new[] { path };
            }
            return ExportToImage(Path.ChangeExtension(path, ".png"));
        }

        public void ExportToPdf(string path)
        {
            PdfPageWriter.Write(path, Pages, Watermark);
        }

        /// <summary>Saves page 1 to path and page n to name_n beside it, as PNG.</summary>
        public IList<string> ExportToImage(string path)
        {
            var files = new List<string>();
            for (var i = 0; i < Pages.Count; i++)
            {
                var file = i == 0 ? path : Path.Combine(Path.GetDirectoryName(Path.GetFullPath(path)), Path.GetFileNameWithoutExtension(path) + "_" + (i + 1) + Path.GetExtension(path));
                using (var image = Pages[i].Render(Watermark))
                {
                    image.Save(file, ImageFormat.Png);
                }
                files.Add(file);
            }
            return files;
        }

        public void Print()
        {
            var index = 0;
            using (var document = new PrintDocument())
            {
                document.PrintPage += (sender, e) =>
                {
                    using (var image = Pages[index].Render(Watermark))
                    {
                        e.Graphics.DrawImage(image, e.PageBounds);
                    }
                    index++;
                    e.HasMorePages = index < Pages.Count;
                };
                if (Pages.Count > 0)
                    document.Print();
            }
        }

        internal void OnDocumentChanged()
        {
            var handler = DocumentChanged;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        private static string ExportExtension(PrintingSystemCommand command)
        {
            var name = command.ToString();
            if (command == PrintingSystemCommand.Save || command == PrintingSystemCommand.ExportFile || command == PrintingSystemCommand.SendFile
                || command == PrintingSystemCommand.ExportGraphic || command == PrintingSystemCommand.SendGraphic)
                return ".png";
            if (name.StartsWith("Export", StringComparison.Ordinal) || name.StartsWith("Send", StringComparison.Ordinal))
                return "." + name.Substring(name.StartsWith("Export", StringComparison.Ordinal) ? 6 : 4).ToLowerInvariant();
            return null;
        }

        private static string AskFileName(string extension)
        {
            using (var dialog = new SaveFileDialog())
            {
                dialog.DefaultExt = extension;
                dialog.Filter = extension.Substring(1).ToUpperInvariant() + "|*" + extension;
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : null;
            }
        }
    }
}
