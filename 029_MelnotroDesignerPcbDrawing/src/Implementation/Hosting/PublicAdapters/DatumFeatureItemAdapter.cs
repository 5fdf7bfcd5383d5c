/*
 * Exposes a datum feature item's label to COM automation clients as a plain string property, with
 * no conversion or follow-up update.
 */
using System.Runtime.InteropServices;
using EDP;

namespace Melnotro.Designer.PcbDrawing.Implementation.Hosting.PublicAdapters;

[ComVisible(true)]
[ClassInterface(ClassInterfaceType.AutoDispatch)]
public class DatumFeatureItemAdapter : DrawingDocumentItemAdapter, IDraftsman_DatumFeatureItem, IDraftsman_DocumentItem
{
    private Contracts.DatumFeatureDocumentItem item;
    public DatumFeatureItemAdapter(Contracts.DatumFeatureDocumentItem item, Contracts.IComponentCompositionService compositionService) : base(item, compositionService)
    {
        this.item = item;
    }

    /// <summary>
    /// Adds the datum-feature service name to the names the base adapter already reports as
    /// supported.
    /// </summary>
    protected override bool SupportsServiceImpl(string argServiceName)
    {
        return base.SupportsServiceImpl(argServiceName)
               || argServiceName == "Draftsman_DatumFeatureItem";
    }

    [DispId(527137)]
    public string GetState_Label() => item.Label;

    [DispId(527236)]
    public void SetState_Label(string argValue) => item.Label = argValue;
}
