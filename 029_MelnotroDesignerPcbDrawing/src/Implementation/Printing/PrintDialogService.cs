using Melnotro.Common.Dialogs.PrintPreviewDialog.Repositories;

namespace Melnotro.Designer.PcbDrawing.Implementation.Printing
{
	/// <summary>
	/// The unified print-preview path for an exported PDF: the dialog's repository is built on the file,
	/// its sections are loaded from the printer settings, and the document is printed with them. No preview
	/// window is part of the suite, so the settings are taken as loaded, as when the dialog is confirmed
	/// straight away.
	/// </summary>
	public class PrintDialogService
	{
		public BasePrintPreviewDialogRepository Repository { get; private set; }

		public void ShowPrintPreviewDialog(string fileName)
		{
			Repository = new PrintingRepository(fileName);
			Repository.GetAvailableSections();
			Repository.Print();
		}
	}
}
