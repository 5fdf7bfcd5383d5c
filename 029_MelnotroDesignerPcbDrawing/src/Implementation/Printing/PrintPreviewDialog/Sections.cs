// The print-preview dialog library's settings sections (Melnotro.Common.Dialogs), which no part held;
// written from PrintingRepository. A section holds titled blocks of settings that the repository loads
// from and saves to its printer settings.
using System.Collections.Generic;

namespace Melnotro.Common.Dialogs.PrintPreviewDialog.Infrastructure
{
    public interface IConfigurableSectionBlock
    {
        string Title { get; }

        bool IsExpanded { get; }
    }

    public interface IConfigurableSection : IConfigurableSectionBlock
    {
        IReadOnlyList<IConfigurableSectionBlock> SettingsBlocks { get; }

        void RegisterSettingsBlock(IConfigurableSectionBlock block);
    }

    /// <summary>A titled block of settings, shown expanded or collapsed.</summary>
    public abstract class ConfigurableSectionBlockBase : IConfigurableSectionBlock
    {
        protected ConfigurableSectionBlockBase(string title, bool isExpanded)
        {
            Title = title;
            IsExpanded = isExpanded;
        }

        public string Title { get; }

        public bool IsExpanded { get; }
    }

    /// <summary>The general section: its blocks in the order they were registered.</summary>
    public class GeneralSettings : ConfigurableSectionBlockBase, IConfigurableSection
    {
        private readonly List<IConfigurableSectionBlock> blocks = new List<IConfigurableSectionBlock>();

        public GeneralSettings(string title, bool isExpanded)
            : base(title, isExpanded)
        {
        }

        public IReadOnlyList<IConfigurableSectionBlock> SettingsBlocks => blocks;

        public void RegisterSettingsBlock(IConfigurableSectionBlock block)
        {
            blocks.Add(block);
        }
    }
}

namespace Melnotro.Common.Dialogs.PrintPreviewDialog.Models
{
    using Melnotro.Common.Dialogs.Common.Enums;
    using Melnotro.Common.Dialogs.PrintPreviewDialog.Infrastructure;

    /// <summary>A printer by name, with the paper sizes it offers and the one it uses by default.</summary>
    public class Printer
    {
        public Printer(string name, string[] paperSizes, string defaultPaperSize)
        {
            Name = name;
            PaperSizes = paperSizes;
            DefaultPaperSize = defaultPaperSize;
        }

        public string Name { get; }

        public string[] PaperSizes { get; }

        public string DefaultPaperSize { get; }

        public override string ToString() => Name;
    }

    /// <summary>Printer, copies and page range.</summary>
    public class PrintersSettings : ConfigurableSectionBlockBase
    {
        public PrintersSettings(string title, bool isExpanded)
            : base(title, isExpanded)
        {
        }

        public Printer Printer { get; set; }

        public int Copies { get; set; } = 1;

        public PrintRange PrintRange { get; set; }

        public int StartPage { get; set; } = 1;

        public int StopPage { get; set; } = 1;
    }

    /// <summary>Orientation, colour set and paper size; the colour choice is offered only when asked.</summary>
    public class PageSettings : ConfigurableSectionBlockBase
    {
        public PageSettings(string title, bool isExpanded, bool isColorSetAvailable)
            : base(title, isExpanded)
        {
            IsColorSetAvailable = isColorSetAvailable;
        }

        public bool IsColorSetAvailable { get; }

        public PageOrientation Orientation { get; set; }

        public PageColorSet ColorSet { get; set; }

        public string PageSize { get; set; }
    }

    /// <summary>Scale (percent) and placement of the sheet on the paper.</summary>
    public class ScaleAndPositionSettings : ConfigurableSectionBlockBase
    {
        public ScaleAndPositionSettings(string title, bool isExpanded)
            : base(title, isExpanded)
        {
        }

        public bool IsOffsetConfigurationOffsetAvailable { get; set; } = true;

        public int Scale { get; set; } = 100;

        public ScaleMode ScaleMode { get; set; }

        public bool CenterByHorizontal { get; set; }

        public bool CenterByVertical { get; set; }

        public int HorizontalOffset { get; set; }

        public int VerticalOffset { get; set; }
    }

    /// <summary>The area of the sheet to print, as two corners in sheet coordinates.</summary>
    public class AreaToPrintSettings
    {
        public int BottomLeftX { get; set; }

        public int BottomLeftY { get; set; }

        public int TopRightX { get; set; }

        public int TopRightY { get; set; }
    }
}

namespace Melnotro.Common.Dialogs.Properties
{
    /// <summary>Titles of the print-preview dialog's sections.</summary>
    public static class Resources
    {
        public static string PrintPreviewDialog_GeneralSection_Title => "General";

        public static string PrintPreviewDialog_PrinterAndPresetsSettings_Title => "Printer and Presets";

        public static string PrintPreviewDialog_PageSettings_Title => "Page";

        public static string PrintPreviewDialog_ScaleAndPositionSettings_Title => "Scale and Position";
    }
}
