/*
 * Draws the source icon cell in the BOM columns grid. The row's column source is mapped to an
 * image resource key, and the image holder for that key is fetched from ImageHolderCache at the
 * cell's image width and height. The cell belongs to the columns view model of the presenter's
 * owner.
 */
using FastWpfGrid;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels;

public class BomColumnsImageCell : FastGridOneBlockImageCell
{
    private readonly BomColumnInfoPresenter columnsInfo;

    public BomColumnsImageCell(
        BomColumnInfoPresenter columnsInfo,
        int columnIndex,
        int rowIndex) :
        base(columnIndex, rowIndex, columnsInfo.Owner.ColumnsViewModel)
    {
        this.columnsInfo = columnsInfo;
    }

    public override ImageHolder GetImageHolder()
    {
        return ImageHolderCache.GetLocalImageHolder(BomColumnSourceImageKey(columnsInfo.Source), this.ImageWidth, this.ImageHeight);
    }

    private string BomColumnSourceImageKey(BomColumnSource source)
    {
        switch (source)
        {
            case BomColumnSource.Cloud:
                {
                    return "GlobeGridIconImage";
                }
            case BomColumnSource.Database:
                {
                    return "DatabaseSourceIconImage";
                }
            case BomColumnSource.Document:
                {
                    return "DocumentParametersIconImage";
                }
            case BomColumnSource.Custom:
                {
                    return "ManualIconImage";
                }
            case BomColumnSource.PCB:
                {
                    return "PcbIconImage";
                }
            case BomColumnSource.Schematic:
                {
                    return "SchematicIconImage";
                }
            case BomColumnSource.Server:
                {
                    return "VaultHexagonIconImage";
                }
            case BomColumnSource.BOM:
                {
                    return "BomIconImage";
                }
            // Sources with no icon give a null key.
            default:
                return null;
        }
    }
}
