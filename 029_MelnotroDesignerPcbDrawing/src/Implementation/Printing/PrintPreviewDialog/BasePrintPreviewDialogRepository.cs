// The print-preview dialog library's repository contract (Melnotro.Common.Dialogs), which no part held;
// written from PrintingRepository. The dialog asks its repository for the settings sections, the printers,
// the page/scale values and the preview pages, writes the user's choices back and has it print.
using System.Threading.Tasks;
using System.Windows;
using Melnotro.Common.Dialogs.Common.Enums;
using Melnotro.Common.Dialogs.PrintPreviewDialog.Infrastructure;
using Melnotro.Common.Dialogs.PrintPreviewDialog.Models;

namespace Melnotro.Common.Dialogs.PrintPreviewDialog.Repositories
{
    /// <summary>
    /// Every dialog setting is an abstract Get/Set pair or property, and Print and PrintToFile use
    /// whatever values the repository holds at that moment.
    /// </summary>
    public abstract class BasePrintPreviewDialogRepository
    {
        /// <summary>
        /// PrintDialogService calls this and then Print with no dialog in between, so loading the
        /// sections here is what gives Print its settings.
        /// </summary>
        public abstract IConfigurableSection[] GetAvailableSections();

        public abstract string GetPrintSettingsTitle();

        // Sheet coordinates and their lengths.
        public abstract double CoordToMMs(int value);
        /// <summary>
        /// The To-coordinate conversions return int, so a round trip through millimetres or mils
        /// can lose the fraction.
        /// </summary>
        public abstract double CoordToMils(int value);
        public abstract int MMsToCoord(double value);
        public abstract int MilsToCoord(double value);
        /// <summary>
        /// Units has no setter, so the unit changes only through ToggleUnits.
        /// </summary>
        public abstract Units Units { get; }
        public abstract void ToggleUnits();

        // Printer, copies and range.
        public abstract Printer GetPrinter();
        public abstract Printer GetDefaultPrinter();
        /// <summary>
        /// Each printer carries its paper sizes as strings, the same form that GetPageSize and
        /// SetPageSize use.
        /// </summary>
        public abstract Printer[] GetInstalledPrinters();
        public abstract void SetPrinter(Printer printer);
        public abstract void SetPrinterAsDefault(Printer printer);
        public abstract bool ShowPrinterSettings(Printer printer);
        public abstract void ApplyPrinterSettings(Printer printer);
        public abstract void AddPrinter();
        public abstract int GetCopies();
        public abstract void SetCopies(int value);
        /// <summary>
        /// The start and stop pages are 1-based page numbers in PrintersSettings, where both start
        /// at 1.
        /// </summary>
        public abstract int GetStartPage();
        public abstract void SetStartPage(int value);
        public abstract int GetStopPage();
        public abstract void SetStopPage(int value);
        public abstract PrintRange GetPrintRange();
        public abstract void SetPrintRange(PrintRange value);

        // Page.
        public abstract PageOrientation GetOrientation();
        public abstract void SetOrientation(PageOrientation orientation);
        public abstract string GetPageSize();
        public abstract void SetPageSize(string pageSize);
        public abstract int GetPagesCount();
        public abstract PageColorSet GetColorSet();
        public abstract void SetColorSet(PageColorSet pageColorSet);

        // Scale and position.
        public abstract int GetScale();
        public abstract void SetScale(int scale);
        public abstract ScaleMode GetScaleMode();
        public abstract void SetScaleMode(ScaleMode scaleMode);
        public abstract int GetHorizontalOffset();
        public abstract void SetHorizontalOffset(int horizontalOffset);
        public abstract int GetVerticalOffset();
        public abstract void SetVerticalOffset(int verticalOffset);
        public abstract bool GetCenterByHorizontal();
        public abstract void SetCenterByHorizontal(bool value);
        public abstract bool GetCenterByVertical();
        public abstract void SetCenterByVertical(bool value);

        // Area to print.
        public abstract bool GetEntireSheet();
        public abstract void SetEntireSheet(bool value);
        /// <summary>
        /// The corners are in the same integer sheet coordinates that CoordToMMs and CoordToMils
        /// convert.
        /// </summary>
        public abstract int GetBottomLeftPointX();
        public abstract void SetBottomLeftPointX(int value);
        public abstract int GetBottomLeftPointY();
        public abstract void SetBottomLeftPointY(int value);
        public abstract int GetTopRightPointX();
        public abstract void SetTopRightPointX(int value);
        public abstract int GetTopRightPointY();
        public abstract void SetTopRightPointY(int value);
        /// <summary>
        /// The area is chosen against the given owner window and written into the settings object
        /// passed in, and the bool return is the call's result.
        /// </summary>
        public abstract bool SelectSpecificArea(Window window, AreaToPrintSettings settings);

        // Preview and output.
        public abstract bool HasPreview { get; }
        public abstract bool ShowGrid { get; set; }
        public abstract bool ShowPrintRegion { get; set; }
        public abstract double ZoomStepSize { get; }
        public abstract int MinPreviewSize { get; }
        public abstract int MaxPreviewSize { get; }
        public abstract bool IsExportToParametersAvailable { get; }
        /// <summary>
        /// Preview pages come back as a task of object per page index.
        /// </summary>
        public abstract Task<object> GetPreviewPage(int pageIndex);
        public abstract void RegeneratePages();
        /// <summary>
        /// Print and PrintToFile take no arguments and rely on the printer, range, page and scale
        /// values set beforehand.
        /// </summary>
        public abstract void Print();
        public abstract void PrintToFile();
    }
}
