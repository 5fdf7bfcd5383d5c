/*
 * Prints a PDF file by loading it into a DevExpress viewer hosted in an invisible window, printing
 * it, then closing the document and the window.
 */
using DevExpress.Xpf.PdfViewer;
using System.Windows;

namespace Melnotro.Controls.Wpf
{
    public static class PdfPrintDialog
    {
        public static void Show(string pdfFilePath)
        {
            // Synchronous loading lets OpenDocument finish before Print runs.
            var viewer = new PdfViewerControl()
            {
                AsyncDocumentLoad = false
            };

            // Zero size, zero opacity and no taskbar entry or activation keep this host window out
            // of sight.
            var window = new System.Windows.Window()
            {
                MaxWidth = 0,
                MaxHeight = 0,
                ShowInTaskbar = false,
                ShowActivated = false,
                WindowStyle = WindowStyle.None,
                AllowsTransparency = true,
                Opacity = 0,
                WindowStartupLocation = WindowStartupLocation.CenterScreen,
                Content = viewer
            };
            window.Show();

            viewer.OpenDocument(pdfFilePath);

            viewer.Print();

            viewer.CloseDocumentCommand.Execute(null);
            window.Close();
        }
    }
}
