using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing;

/// <summary>
/// Gives one page (by its zero-based index in the document) the values of the given sheet
/// properties, keeping a copy of the page's previous values for Rollback.
/// </summary>
internal class SheetPropertiesPropertyChangeCommand : CommandBase
{
    private readonly int pageIndex;
    private readonly SheetProperties properties;
    private SheetProperties oldProperties;

    public SheetPropertiesPropertyChangeCommand(DrawingDocument document, int pageIndex, SheetProperties properties) : base(document)
    {
        this.pageIndex = pageIndex;
        this.properties = (SheetProperties)properties.Clone();
    }

    private SheetProperties PageSheetProperties => Document.Pages[pageIndex].SheetProperties;

    public override void Execute()
    {
        oldProperties = (SheetProperties)PageSheetProperties.Clone();
        PageSheetProperties.CopyFrom(properties);
    }

    public override void Rollback()
    {
        PageSheetProperties.CopyFrom(oldProperties);
    }
}
