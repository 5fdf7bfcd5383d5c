using DevExpress.Pdf;
using DevExpress.Xpf.PdfViewer;

namespace Melnotro.Designer.PcbDrawing.Implementation.Printing
{
	/// <summary>
	/// Prints the viewer's document through the host's long-path print helper, which asks for the output
	/// file of print-to-file drivers and copies output whose path is too long for the driver.
	/// </summary>
	public static class PrintExtensions
	{
		public static void PrintWithLongPathSupport(this PdfViewerControl pdfViewer, PdfPrinterSettings printerSettings, bool showPrintStatus)
		{
			DXP.PrintUtils.PrintWithLongPathSupport(printerSettings.Settings, () => pdfViewer.Print(printerSettings, showPrintStatus));
		}
	}
}
