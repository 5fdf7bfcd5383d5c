// The print-preview dialog library's enums (Melnotro.Common.Dialogs), which no part held; written from
// PrintingRepository, the one repository that fills the dialog.
namespace Melnotro.Common.Dialogs.Common.Enums
{
    /// <summary>How the sheet is scaled onto the paper.</summary>
    public enum ScaleMode
    {
        FitPageToPrinter,
        UserDefined,
    }

    public enum PageColorSet
    {
        Color,
        Monochrome,
    }

    /// <summary>Units the dialog shows lengths in; ToggleUnits switches between them.</summary>
    public enum Units
    {
        Mils,
        Millimeters,
    }
}

namespace Melnotro.Common.Dialogs.PrintPreviewDialog.Models
{
    public enum PageOrientation
    {
        Portrait,
        Landscape,
    }

    public enum PrintRange
    {
        AllPages,
        CurrentPage,
        SpecificRange,
    }
}
