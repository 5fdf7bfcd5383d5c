// Plain stand-in for the DevExpress PDF viewer and its printing (DevExpress.Pdf, DevExpress.Xpf.PdfViewer),
// which no registry serves. The viewer opens a PDF file and counts its pages; it holds the printer settings the
// print dialogs edit. It has no PDF renderer: preview images stay empty and printing goes to the system's verb.
// Only the members the parts call (029).
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Windows.Input;
using DevExpress.Mvvm;

namespace DevExpress.Pdf
{
    public enum PdfPrintPageOrientation
    {
        Auto,
        Portrait,
        Landscape,
    }

    public enum PdfPrintScaleMode
    {
        ActualSize,
        FitToPrintableArea,
        CustomScale,
    }

    /// <summary>System printer settings plus the PDF page orientation and scale (percent).</summary>
    public class PdfPrinterSettings
    {
        public PdfPrinterSettings()
            : this(new PrinterSettings())
        {
        }

        public PdfPrinterSettings(PrinterSettings settings)
        {
            Settings = settings;
        }

        public PrinterSettings Settings { get; }

        public PdfPrintPageOrientation PageOrientation { get; set; }

        public PdfPrintScaleMode ScaleMode { get; set; }

        public float Scale { get; set; } = 100;
    }

    /// <summary>An opened PDF file: its bytes and page count.</summary>
    public class PdfDocument
    {
        private static readonly Regex PageObject = new Regex(@"/Type\s*/Page(?![A-Za-z])", RegexOptions.Compiled);

        public PdfDocument(string fileName)
        {
            FileName = fileName;
            // Latin-1 keeps every byte as one character, so the object dictionaries read as text.
            var text = Encoding.GetEncoding(28591).GetString(File.ReadAllBytes(fileName));
            PageCount = PageObject.Matches(text).Count;
        }

        public string FileName { get; }

        public int PageCount { get; }
    }
}

namespace DevExpress.Xpf.PdfViewer
{
    using DevExpress.Pdf;

    public class PdfDocumentState
    {
        internal PdfDocumentState(PdfDocument document)
        {
            Document = document;
        }

        public PdfDocument Document { get; }
    }

    public class PdfDocumentViewModel
    {
        internal PdfDocumentViewModel(PdfDocument document)
        {
            DocumentState = new PdfDocumentState(document);
        }

        public PdfDocumentState DocumentState { get; }
    }

    /// <summary>
    /// The page count and print-settings side of the viewer (Xpf/Core.cs holds the file and the print
    /// verb): the open file as a document model, the page setup dialog, and printing with chosen settings.
    /// </summary>
    public partial class PdfViewerControl
    {
        private PdfDocumentViewModel document;

        public object Document => DocumentPath == null ? null : document != null && document.DocumentState.Document.FileName == DocumentPath ? document : document = new PdfDocumentViewModel(new PdfDocument(DocumentPath));

        public int PageCount => (Document as PdfDocumentViewModel)?.DocumentState.Document.PageCount ?? 0;

        /// <summary>Asks for the printer and range; null when the user cancels.</summary>
        public PdfPrinterSettings ShowPrintPageSetupDialog()
        {
            var settings = new PdfPrinterSettings();
            settings.Settings.MinimumPage = 1;
            settings.Settings.MaximumPage = Math.Max(1, PageCount);
            using (var dialog = new PrintDialog { PrinterSettings = settings.Settings, AllowSomePages = true, UseEXDialog = true })
            {
                return dialog.ShowDialog() == DialogResult.OK ? settings : null;
            }
        }

        /// <summary>
        /// Hands the file to the system's "printto" verb for the chosen printer. The stand-in cannot
        /// render pages, so range, copies, scale and orientation are left to the printing program.
        /// </summary>
        public void Print(PdfPrinterSettings printerSettings, bool showPrintStatus)
        {
            if (DocumentPath == null)
                throw new InvalidOperationException("No document is open.");
            var start = new System.Diagnostics.ProcessStartInfo(DocumentPath)
            {
                Verb = "printto",
                Arguments = "\"" + printerSettings.Settings.PrinterName + "\"",
                UseShellExecute = true,
                CreateNoWindow = true,
            };
            using (System.Diagnostics.Process.Start(start))
            {
            }
        }
    }
}

namespace DevExpress.Xpf.PdfViewer.Internal
{
    using DevExpress.Pdf;

    public class InteractionProvider
    {
    }

    /// <summary>The viewer's document holder that the print dialog model reads pages from.</summary>
    public class PdfViewerBackend
    {
        public PdfViewerBackend(InteractionProvider interactionProvider)
        {
            InteractionProvider = interactionProvider;
        }

        public InteractionProvider InteractionProvider { get; }

        public PdfDocument Document { get; private set; }

        public void SetDocument(PdfDocument document)
        {
            Document = document;
        }
    }

    public class DefaultPrintingBridge
    {
    }
}

namespace DevExpress.Xpf.PdfViewer
{
    using System.Collections.Generic;
    using DevExpress.Pdf;
    using DevExpress.Xpf.PdfViewer.Internal;

    /// <summary>
    /// The print dialog's model: the page being previewed, the range and the preview size. There is no
    /// renderer, so PreviewImage stays null.
    /// </summary>
    public class PdfPrintDialogViewModel
    {
        private readonly PdfViewerBackend backend;
        private readonly PdfPrinterSettings printerSettings;

        public PdfPrintDialogViewModel(PdfViewerBackend backend, DefaultPrintingBridge printingBridge, Size previewSize, int currentPageNumber, int dpi, Func<string, bool> showMessage, PdfPrinterSettings printerSettings)
        {
            this.backend = backend;
            this.printerSettings = printerSettings;
            PreviewSize = previewSize;
            CurrentPreviewPageNumber = currentPageNumber;
            Dpi = dpi;
        }

        public int PageCount => backend.Document?.PageCount ?? 0;

        public int CurrentPreviewPageNumber { get; set; }

        public int Dpi { get; }

        public Size PreviewSize { get; private set; }

        public string PageRangeText { get; set; }

        /// <summary>The 1-based pages PageRangeText names ("1-3,5"), within the document.</summary>
        public IEnumerable<int> PageNumbers
        {
            get
            {
                foreach (var part in (PageRangeText ?? string.Empty).Split(','))
                {
                    var bounds = part.Split('-');
                    if (!int.TryParse(bounds[0].Trim(), out var first))
                    {
                        continue;
                    }

                    var last = bounds.Length > 1 && int.TryParse(bounds[1].Trim(), out var l) ? l : first;
                    for (int page = Math.Max(1, first); page <= Math.Min(last, PageCount); page++)
                    {
                        yield return page;
                    }
                }
            }
        }

        public PrintRange PrintRange
        {
            get => printerSettings.Settings.PrintRange;
            set => printerSettings.Settings.PrintRange = value;
        }

        public PdfPrintPageOrientation PageOrientation
        {
            get => printerSettings.PageOrientation;
            set => printerSettings.PageOrientation = value;
        }

        public Color PreviewPrintAreaBorderColor { get; set; }

        public object PreviewImage => null;

        public void UpdatePreviewSize(int width, int height)
        {
            PreviewSize = new Size(width, height);
        }

        /// <summary>Shows the printer's own preferences for the chosen printer.</summary>
        public void ShowPreferences(IntPtr ownerHandle)
        {
            using (var dialog = new PrintDialog { PrinterSettings = printerSettings.Settings, UseEXDialog = true })
            {
                dialog.ShowDialog();
            }
        }
    }
}
