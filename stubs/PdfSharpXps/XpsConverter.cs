// Plain stand-in for PDFsharp's XPS converter (PdfSharp.Xps), which no registry serves. An XPS document
// opens as its package; converting its pages to PDF is not available here and says so.
using System;
using System.IO;
using System.IO.Packaging;
using PdfSharp.Drawing;

namespace PdfSharp.Xps.XpsModel
{
    /// <summary>An XPS document read from a stream, as its OPC package.</summary>
    public class XpsDocument : IDisposable
    {
        private XpsDocument(Package package)
        {
            Package = package;
        }

        public Package Package { get; }

        public static XpsDocument Open(Stream stream)
        {
            stream.Position = 0;
            return new XpsDocument(Package.Open(stream, FileMode.Open, FileAccess.Read));
        }

        public void Dispose()
        {
            Package.Close();
        }
    }
}

namespace PdfSharp.Xps
{
    using PdfSharp.Xps.XpsModel;

    public static class XpsConverter
    {
        /// <summary>Would draw page pageIndex of the XPS document into the PDF form.</summary>
        public static void Convert(XpsDocument xpsDocument, XForm form, int pageIndex, bool clipToPage)
        {
            if (xpsDocument == null)
                throw new ArgumentNullException(nameof(xpsDocument));
            throw new NotSupportedException("No XPS to PDF converter is available; the page cannot be drawn into the PDF form.");
        }
    }
}
