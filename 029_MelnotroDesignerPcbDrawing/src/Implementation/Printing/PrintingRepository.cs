/*
 * Adapts a PDF file to the print preview dialog: the constructor opens the file in a
 * PdfViewerControl and keeps one PdfPrinterSettings object that every getter reads and every
 * setter writes. GetAvailableSections builds the general section and fills its printer, page and
 * scale blocks from those settings, and ApplyPrinterSettings refills the same blocks later.
 * GetPreviewPage lazily creates a PdfPrintDialogViewModel on a worker thread, pushes the current
 * page, range and orientation-adjusted paper size into it, and returns its preview image. Print
 * sends the viewer and the shared settings to the printer, while PrintToFile copies the source PDF
 * unchanged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows;
using DevExpress.Pdf;
using DevExpress.Pdf.Drawing;
using DevExpress.Xpf.PdfViewer;
using DevExpress.Xpf.PdfViewer.Internal;
using Melnotro.Designer.PcbDrawing.Interfaces.DimensionalController;
using EDP;
using Melnotro.Common.Dialogs.Common.Enums;
using Melnotro.Common.Dialogs.PrintPreviewDialog.Infrastructure;
using Melnotro.Common.Dialogs.PrintPreviewDialog.Models;
using Melnotro.Common.Dialogs.PrintPreviewDialog.Repositories;
using Melnotro.Controls.Wpf.Dialogs;
using PageOrientation = Melnotro.Common.Dialogs.PrintPreviewDialog.Models.PageOrientation;
using PrintRange = Melnotro.Common.Dialogs.PrintPreviewDialog.Models.PrintRange;
using PageSettings = Melnotro.Common.Dialogs.PrintPreviewDialog.Models.PageSettings;
using Window = System.Windows.Window;
using Melnotro.Designer.PcbDrawing.Properties;
using DevExpress.Data.Platform.Compatibility;

namespace Melnotro.Designer.PcbDrawing.Implementation.Printing
{
	public class PrintingRepository : BasePrintPreviewDialogRepository
	{
		/// <summary>
		/// Loaded with the PDF in the constructor; its Document and PageCount feed the preview and
		/// the default stop page.
		/// </summary>
		private readonly PdfViewerControl pdfViewer;
		/// <summary>
		/// The single settings object shared by all getters, setters, the preview and printing;
		/// dialog blocks are copied into and out of it.
		/// </summary>
		private readonly PdfPrinterSettings pageCommonSettings;

		private readonly string fileName;
		/// <summary>
		/// Built anew by each GetAvailableSections call and null until then, in which case loading
		/// and saving the general settings do nothing.
		/// </summary>
		private IConfigurableSection generalSection;
		/// <summary>
		/// Created on the first preview request and then reused; once set, it supplies the page
		/// count and receives the preview size.
		/// </summary>
		private PdfPrintDialogViewModel pdfPrintDialogViewModel;

		public PrintingRepository(string fileName)
		{
			this.fileName = fileName;
			pageCommonSettings = new PdfPrinterSettings();
			pageCommonSettings.Settings.Copies = 1;
			// AsyncDocumentLoad is off so the file is opened before the constructor returns and
			// PageCount can be read at once.
			pdfViewer = new PdfViewerControl {AsyncDocumentLoad = false};
			pdfViewer.OpenDocument(fileName);
		}

		private IConfigurableSection GetGeneralSection()
		{
			GeneralSettings generalSettings = new(Melnotro.Common.Dialogs.Properties.Resources.PrintPreviewDialog_GeneralSection_Title, true);

			generalSettings.RegisterSettingsBlock(new PrintersSettings(Melnotro.Common.Dialogs.Properties.Resources.PrintPreviewDialog_PrinterAndPresetsSettings_Title, true));
			generalSettings.RegisterSettingsBlock(new PageSettings(Melnotro.Common.Dialogs.Properties.Resources.PrintPreviewDialog_PageSettings_Title, true, false));
			generalSettings.RegisterSettingsBlock(new ScaleAndPositionSettings(Melnotro.Common.Dialogs.Properties.Resources.PrintPreviewDialog_ScaleAndPositionSettings_Title, true) { IsOffsetConfigurationOffsetAvailable = false });

			return generalSettings;
		}

		public override IConfigurableSection[] GetAvailableSections()
		{
			List<IConfigurableSection> sections = new();

			// Each call replaces the stored section, so ApplyPrinterSettings and saving act on the
			// section the dialog last received.
			generalSection = GetGeneralSection();
			sections.Add(generalSection);
			// The loaded blocks are the same objects held in the returned array, so the dialog
			// sees the values filled in here.
			LoadGeneralSettings(generalSection);

			return sections.ToArray();
		}

		/// <summary>
		/// Dispatches each block by type to its loader; blocks of other types are left untouched.
		/// </summary>
		private void LoadGeneralSettings(IConfigurableSection section)
		{
			if (section == null || pageCommonSettings == null)
			{
				return;
			}

			foreach (IConfigurableSectionBlock settingsSectionsBlock in section.SettingsBlocks)
			{
				if (settingsSectionsBlock is PrintersSettings settings)
				{
					LoadPrinterSettings(settings);
				}
				else if (settingsSectionsBlock is ScaleAndPositionSettings setting)
				{
					LoadScaleAndPositionSettings(setting);
				}
				else if (settingsSectionsBlock is PageSettings pageSettings)
				{
					LoadPageSettings(pageSettings);
				}
			}
		}

		/// <summary>
		/// Counterpart of LoadGeneralSettings, copying each block's values back into the shared
		/// settings.
		/// </summary>
		private void SaveGeneralSettings()
		{
			if (generalSection == null || pageCommonSettings == null)
			{
				return;
			}

			foreach (IConfigurableSectionBlock settingsSectionsBlock in generalSection.SettingsBlocks)
			{
				if (settingsSectionsBlock is PrintersSettings settings)
				{
					SavePrinterSettings(settings);
				}
				else if (settingsSectionsBlock is PageSettings pageSettings)
				{
					SavePageSettings(pageSettings);
				}
				else if (settingsSectionsBlock is ScaleAndPositionSettings setting)
				{
					SaveScaleAndPositionSettings(setting);
				}
			}
		}

		public override string GetPrintSettingsTitle()
		{
			return Melnotro.Designer.PcbDrawing.Properties.Resources.PrintPreviewDialog_Title;
		}

		#region Page size

		public override double CoordToMMs(int value)
		{
			return EDP.Utils.CoordToMMs(value);
		}

		public override double CoordToMils(int value)
		{
			return EDP.Utils.CoordToMils(value);
		}

		public override int MMsToCoord(double value)
		{
			return EDP.Utils.MMsToCoord(value);
		}

		public override int MilsToCoord(double value)
		{
			return EDP.Utils.MilsToCoord(value);
		}

		#endregion

		#region Printers

		private void LoadPrinterSettings(PrintersSettings parameters)
		{
			parameters.Printer = GetPrinter();
			parameters.Copies = GetCopies();
			parameters.StartPage = GetStartPage();
			parameters.PrintRange = GetPrintRange();
			// With all pages selected, the stop page is the document's page count whatever ToPage
			// holds, e.g. 12 for a 12-page PDF.
			parameters.StopPage = parameters.PrintRange == PrintRange.AllPages ? GetPagesCount() : GetStopPage();
		}

		public override Printer GetPrinter()
		{
			return GetDefaultPrinter();
		}

		/// <summary>
		/// Built once from the settings' printer and then cached; later SetPrinter calls change the
		/// printer name in the settings but not this object.
		/// </summary>
		private Printer defaultPrinter;

		public override Printer GetDefaultPrinter()
		{
			// Holds the printer name, the names of all its paper sizes and the current default
			// paper name.
			defaultPrinter ??= new(pageCommonSettings.Settings.PrinterName,
				pageCommonSettings.Settings.PaperSizes.Cast<PaperSize>().Select(p => p.PaperName).ToArray(),
				pageCommonSettings.Settings.DefaultPageSettings.PaperSize.PaperName);

			return defaultPrinter;
		}

		public override int GetCopies()
		{
			return pageCommonSettings.Settings.Copies;
		}

		public override int GetStartPage()
		{
			int startPage = pageCommonSettings.Settings.FromPage;
			// A FromPage of 0 means no start was set, so the range starts at page 1.
			return startPage == 0 ? 1 : startPage;
		}

		public override int GetStopPage()
		{
			int stopPage = pageCommonSettings.Settings.ToPage;
			// Likewise, a ToPage of 0 falls back to the last page, e.g. 12 for a 12-page document.
			return stopPage == 0 ? pdfViewer.PageCount : stopPage;
		}

		public override PrintRange GetPrintRange()
		{
			return pageCommonSettings != null ? GetPrintRange(pageCommonSettings.Settings.PrintRange) : PrintRange.AllPages;
		}

		private PrintRange GetPrintRange(System.Drawing.Printing.PrintRange value)
		{
			// CurrentPage, Selection and SomePages all become SpecificRange, so after a save
			// through SetPrintRange they come back as SomePages.
			switch (value)
			{
				case System.Drawing.Printing.PrintRange.AllPages:
					return PrintRange.AllPages;

				case System.Drawing.Printing.PrintRange.CurrentPage:
				case System.Drawing.Printing.PrintRange.Selection:
				case System.Drawing.Printing.PrintRange.SomePages:
					return PrintRange.SpecificRange;

				default:
					return PrintRange.AllPages;
			}
		}

		private void SavePrinterSettings(PrintersSettings parameters)
		{
			// Copies the printer block's values into the shared settings; the printer is applied
			// by its name only.
			SetPrinter(parameters.Printer);
			SetStartPage(parameters.StartPage);
			SetStopPage(parameters.StopPage);
			SetCopies(parameters.Copies);
			SetPrintRange(parameters.PrintRange);
		}

		public override void SetPrintRange(PrintRange value)
		{
			pageCommonSettings.Settings.PrintRange = GetPrintRange(value);
		}

		private System.Drawing.Printing.PrintRange GetPrintRange(PrintRange value)
		{
			switch (value)
			{
				case PrintRange.CurrentPage:
				case PrintRange.SpecificRange:
					return System.Drawing.Printing.PrintRange.SomePages;

				case PrintRange.AllPages:
					return System.Drawing.Printing.PrintRange.AllPages;

				default:
					return System.Drawing.Printing.PrintRange.AllPages;
			}
		}

		public override void SetPrinter(Printer printer)
		{
			pageCommonSettings.Settings.PrinterName = printer.Name;
		}

		public override void SetCopies(int value)
		{
			// In an unchecked context the cast keeps only the low 16 bits, so values above 32767
			// wrap, e.g. 40000 becomes -25536.
			pageCommonSettings.Settings.Copies = (short)value;
		}

		public override void SetStartPage(int value)
		{
			pageCommonSettings.Settings.FromPage = value;
		}

		public override void SetStopPage(int value)
		{
			pageCommonSettings.Settings.ToPage = value;
		}

		/// <summary>
		/// Starts the Windows printer installation UI through rundll32 without waiting for it; if
		/// the process can't be started, an error message box is shown instead.
		/// </summary>
		public override void AddPrinter()
		{
			const string filepath = "printui.dll";
			const string arguments = $"{filepath} PrintUIEntry /il"; //install local.

			ProcessStartInfo processStartInfo = new();
			processStartInfo.FileName = "rundll32.exe";
			processStartInfo.Arguments = arguments;
			processStartInfo.WindowStyle = ProcessWindowStyle.Normal;

			try
			{
				Process.Start(processStartInfo);
			}
			catch (Exception)
			{
				Melnotro.Controls.Wpf.Dialogs.MessageBox.Show(Melnotro.Designer.PcbDrawing.Properties.Resources.MessageBox_ErrorTitle, Melnotro.Designer.PcbDrawing.Properties.Resources.MessageBox_CanNotRunPrinterInstalation, MessageBoxImage.Error);
			}
		}

		public override Printer[] GetInstalledPrinters()
		{
			// Only names are known here: each entry has no paper sizes and an empty default paper
			// name, unlike the printer from GetDefaultPrinter.
			return PrinterSettings.InstalledPrinters.Cast<string>().Select(name => new Printer(name, Array.Empty<string>(), string.Empty)).ToArray();
		}

		#endregion

		#region Page settings

		private void LoadPageSettings(PageSettings pageSettings)
		{
			pageSettings.Orientation = GetOrientation();
			pageSettings.ColorSet = GetColorSet();
			pageSettings.PageSize = GetPageSize();
		}

		public override PageOrientation GetOrientation()
		{
			// Any orientation other than Portrait is reported as Landscape.
			return pageCommonSettings.PageOrientation == PdfPrintPageOrientation.Portrait ? PageOrientation.Portrait : PageOrientation.Landscape;
		}

		public override void SetOrientation(PageOrientation orientation)
		{
			pageCommonSettings.PageOrientation = orientation == PageOrientation.Landscape ? PdfPrintPageOrientation.Landscape : PdfPrintPageOrientation.Portrait;
		}

		/// <summary>
		/// Passes the paper size with width and height swapped for landscape, e.g. an 850 x 1100
		/// paper becomes 1100 x 850. It needs pdfPrintDialogViewModel to be set, which
		/// GetPreviewPage does first.
		/// </summary>
		private void UpdatePreviewSize()
		{
			int width = pageCommonSettings.Settings.DefaultPageSettings.PaperSize.Width;
			int height = pageCommonSettings.Settings.DefaultPageSettings.PaperSize.Height;
			if (pageCommonSettings.PageOrientation == PdfPrintPageOrientation.Landscape)
			{
				pdfPrintDialogViewModel.UpdatePreviewSize(height, width);
			}
			else
			{
				pdfPrintDialogViewModel.UpdatePreviewSize(width, height);
			}
		}

		public override string GetPageSize()
		{
			return pageCommonSettings.Settings.DefaultPageSettings.PaperSize.PaperName;
		}

		public override int GetPagesCount()
		{
			// Before any preview exists the viewer's page count is used, and afterwards the view
			// model's.
			return pdfPrintDialogViewModel?.PageCount ?? pdfViewer.PageCount;
		}

		private void SavePageSettings(PageSettings parameters)
		{
			SetOrientation(parameters.Orientation);
			SetColorSet(parameters.ColorSet);
			SetPageSize(parameters.PageSize);
		}

		#endregion

		#region Scale And Positions

		private void LoadScaleAndPositionSettings(ScaleAndPositionSettings parameters)
		{
			parameters.Scale = GetScale();
			parameters.CenterByHorizontal = GetCenterByHorizontal();
			parameters.CenterByVertical = GetCenterByVertical();
			parameters.ScaleMode = GetScaleMode();
			parameters.HorizontalOffset = GetHorizontalOffset();
			parameters.VerticalOffset = GetVerticalOffset();
		}

		private void SaveScaleAndPositionSettings(ScaleAndPositionSettings parameters)
		{
			// SetScale runs before SetScaleMode because it resets the mode from the scale; in the
			// other order a chosen FitPageToPrinter would be replaced by ActualSize or
			// CustomScale.
			SetScale(parameters.Scale);
			SetScaleMode(parameters.ScaleMode);
			SetHorizontalOffset(parameters.HorizontalOffset);
			SetVerticalOffset(parameters.VerticalOffset);
			SetCenterByHorizontal(parameters.CenterByHorizontal);
			SetCenterByVertical(parameters.CenterByVertical);
		}

		public override int GetScale()
		{
			// The cast drops any fractional part of the stored scale.
			return (int)pageCommonSettings.Scale;
		}

		public override ScaleMode GetScaleMode()
		{
			// FitToPrintableArea is reported as FitPageToPrinter and every other mode as UserDefined,
			// matching the mapping in SetScaleMode.
			return pageCommonSettings.ScaleMode == PdfPrintScaleMode.FitToPrintableArea ? ScaleMode.FitPageToPrinter : ScaleMode.UserDefined;
		}

		/// <summary>
		/// Offsets, corner points, centring and entire-sheet are fixed in this class: their getters
		/// return constants and their setters store nothing.
		/// </summary>
		public override int GetVerticalOffset()
		{
			return 0;
		}

		public override void SetScale(int scale)
		{
			pageCommonSettings.Scale = scale;
			// Exactly 100 prints at actual size; any other value, e.g. 150, uses a custom scale.
			pageCommonSettings.ScaleMode = Math.Abs(scale - 100F) < float.Epsilon ? PdfPrintScaleMode.ActualSize : PdfPrintScaleMode.CustomScale;
		}

		/// <summary>
		/// FitPageToPrinter maps to FitToPrintableArea, and UserDefined maps to ActualSize at 100
		/// percent and to CustomScale otherwise. Other values leave the mode unchanged.
		/// </summary>
		public override void SetScaleMode(ScaleMode scaleMode)
		{
			switch (scaleMode)
			{
				case ScaleMode.FitPageToPrinter:
					pageCommonSettings.ScaleMode = PdfPrintScaleMode.FitToPrintableArea;
					break;

				case ScaleMode.UserDefined:
					pageCommonSettings.ScaleMode = Math.Abs(pageCommonSettings.Scale - 100F) < float.Epsilon ? PdfPrintScaleMode.ActualSize : PdfPrintScaleMode.CustomScale;
					break;
			}
		}

		public override void SetVerticalOffset(int verticalOffset)
		{
		}

		public override void SetHorizontalOffset(int horizontalOffset)
		{
		}

		public override int GetBottomLeftPointX()
		{
			return 0;
		}

		public override void SetBottomLeftPointX(int value)
		{
		}

		public override int GetBottomLeftPointY()
		{
			return 0;
		}

		public override void SetBottomLeftPointY(int value)
		{
		}

		public override void SetTopRightPointX(int value)
		{
		}

		public override int GetTopRightPointX()
		{
			return 0;
		}

		public override void SetTopRightPointY(int value)
		{
		}

		public override int GetTopRightPointY()
		{
			return 0;
		}

		public override bool GetCenterByHorizontal()
		{
			return true;
		}

		public override void SetCenterByHorizontal(bool value)
		{
		}

		public override bool GetCenterByVertical()
		{
			return true;
		}

		public override void SetCenterByVertical(bool value)
		{
		}

		public override bool GetEntireSheet()
		{
			return true;
		}

		public override int GetHorizontalOffset()
		{
			return 0;
		}

		public override void RegeneratePages()
		{
		}

		public override bool SelectSpecificArea(Window window, AreaToPrintSettings settings)
		{
			return false;
		}

		public override void SetColorSet(PageColorSet pageColorSet)
		{
		}

		public override void SetEntireSheet(bool value)
		{
		}

		public override void ToggleUnits()
		{
		}

		public override Units Units { get; }

		public override PageColorSet GetColorSet()
		{
			// Reflects whether the selected printer supports colour rather than a user choice,
			// since SetColorSet keeps nothing.
			return pageCommonSettings.Settings.SupportsColor ? PageColorSet.Color : PageColorSet.Monochrome;
		}

		#endregion

		#region Preview
		
		public override async Task<object> GetPreviewPage(int pageIndex)
		{
			// The document and the start and stop pages are read on the calling thread before the
			// work moves to the thread pool.
			PdfDocumentViewModel document = (PdfDocumentViewModel)pdfViewer.Document;

			int startPage = GetStartPage();
			int stopPage = GetStopPage();

			return await Task.Run(() =>
			{
				// The view model is created or reused on the worker thread and stored for later
				// calls.
				pdfPrintDialogViewModel = TryGetPrintDialogViewModel(document);
				// Converted to a one-based page number: index 0 selects page 1.
				pdfPrintDialogViewModel.CurrentPreviewPageNumber = pageIndex + 1;
				// The range is passed as text, e.g. "2-5" for start page 2 and stop page 5.
				pdfPrintDialogViewModel.PageRangeText = $"{startPage}-{stopPage}";
				pdfPrintDialogViewModel.PrintRange = pageCommonSettings.Settings.PrintRange;
				UpdatePreviewSize();
				return pdfPrintDialogViewModel.PreviewImage;
			});

		}
		PdfViewerBackend viewerBackend;
		InteractionProvider interactionProvider;
		/// <summary>
		/// Builds a view model over the viewer's document only while the field is null; only
		/// GetPreviewPage stores the result, so calls made before the first preview each build a
		/// new one.
		/// </summary>
		private PdfPrintDialogViewModel TryGetPrintDialogViewModel(PdfDocumentViewModel document)
		{
			if(pdfPrintDialogViewModel == null)
			{
				interactionProvider = new InteractionProvider();
				viewerBackend = new PdfViewerBackend(interactionProvider);
				viewerBackend.SetDocument(document.DocumentState.Document);
				// The view model receives the shared settings object, so it and this class work
				// from the same page options.
				return new PdfPrintDialogViewModel(viewerBackend, new DefaultPrintingBridge(), new System.Drawing.Size(427, 518), 0, 300, msg => true, pageCommonSettings)
				{
					PreviewPrintAreaBorderColor = Color.FromArgb(255, 96, 155, 192),
					PageOrientation = PdfPrintPageOrientation.Landscape
				};
			}
			return pdfPrintDialogViewModel;
		}

		#endregion

		public override void Print()
		{
			PrintExtensions.PrintWithLongPathSupport(pdfViewer, pageCommonSettings, false);
		}

		public override void PrintToFile()
		{
			// Copies the original PDF unchanged to the chosen path and overwrites any existing
			// file; the print settings do not apply, and a copy failure is shown in a message box.
			System.Windows.Forms.SaveFileDialog saveFileDialog = new();

			saveFileDialog.Filter = "pdf files (*.pdf)|*.pdf";
			saveFileDialog.RestoreDirectory = true;

			if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK && !string.IsNullOrWhiteSpace(saveFileDialog.FileName))
			{
				try
				{
					File.Copy(fileName, saveFileDialog.FileName, true);
				}
				catch (Exception exception)
				{
					System.Windows.MessageBox.Show(exception.Message, Melnotro.Designer.PcbDrawing.Properties.Resources.MessageBox_ErrorTitle);
				}
			}
		}

		#region Import From/Export To

		public override void SetPageSize(string pageSize)
		{
			// Looks the paper up by name among the printer's sizes; with no match, FirstOrDefault
			// gives null and that is what gets assigned.
			pageCommonSettings.Settings.DefaultPageSettings.PaperSize = pageCommonSettings.Settings.PaperSizes.Cast<PaperSize>().FirstOrDefault(p => p.PaperName == pageSize);
		}

		#endregion

		public override void SetPrinterAsDefault(Printer printer)
		{
			// Makes the printer the Windows default through the winspool API imported below.
			SetDefaultPrinter(printer.Name);
		}

		public override bool ShowPrinterSettings(Printer printer)
		{

			PdfDocumentViewModel document = (PdfDocumentViewModel)pdfViewer.Document;
			// The printer argument is not used; the preferences come from the view model, which is
			// created here if no preview exists yet, and the method always returns true.
			TryGetPrintDialogViewModel(document).ShowPreferences(IntPtr.Zero);
			return true;
		}

		[DllImport("winspool.drv", CharSet = CharSet.Auto, SetLastError = true)]
		public static extern bool SetDefaultPrinter(string name);

		public override bool ShowGrid { get; set; }
		public override bool ShowPrintRegion { get; set; }
		public override bool HasPreview => true;
		public override bool IsExportToParametersAvailable => false;
		public override double ZoomStepSize => 0.2;
		public override int MinPreviewSize => 100;
		public override int MaxPreviewSize => 6000;

		public override void ApplyPrinterSettings(Printer printer)
		{
			// Refreshes the general section's blocks from the shared settings; before
			// GetAvailableSections has run, generalSection is null and nothing happens.
			LoadGeneralSettings(generalSection);
		}
	}
}
