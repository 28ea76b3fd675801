// Stands in for DevExpress.Pdf/XtraPdfViewer: the PDF printer is a device path, so printing copies the document's bytes to it.
using System;
using System.Drawing.Printing;
using System.IO;

namespace DevExpress.Pdf
{
    public enum PdfPrintPageOrientation { Portrait }
    public enum PdfPrintScaleMode { ActualSize }

    public class PdfPrinterSettings
    {
        public PdfPrintPageOrientation PageOrientation { get; set; }
        public PdfPrintScaleMode ScaleMode { get; set; }
        public PrinterSettings Settings { get; } = new PrinterSettings();
    }
}

namespace DevExpress.XtraPdfViewer
{
    using DevExpress.Pdf;

    public class PdfViewer : System.Windows.Forms.Control
    {
        byte[] document;

        public void LoadDocument(Stream stream)
        {
            var copy = new MemoryStream();
            stream.CopyTo(copy);
            document = copy.ToArray();
        }

        /// <summary>Writes the loaded PDF to the printer named in the settings, which must be a device or file path.</summary>
        public void Print(PdfPrinterSettings settings)
        {
            if (document == null) throw new InvalidOperationException("No PDF document is loaded.");
            string device = settings.Settings.PrinterName;
            if (string.IsNullOrEmpty(device) || !Path.IsPathRooted(device)) throw new InvalidOperationException("The PDF printer '" + device + "' is not a device path.");
            File.WriteAllBytes(device, document);
        }
    }
}

namespace DevExpress.Pdf.Drawing
{
    // The program names this namespace in a using only.
    static class NamespaceAnchor { }
}
