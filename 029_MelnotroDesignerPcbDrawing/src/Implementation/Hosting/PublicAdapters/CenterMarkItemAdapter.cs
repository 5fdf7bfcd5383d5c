/*
 * Exposes a center mark item to COM automation clients, passing its rotation through as a double
 * in both directions.
 */
using System.Runtime.InteropServices;
using EDP;

namespace Melnotro.Designer.PcbDrawing.Implementation.Hosting.PublicAdapters;

[ComVisible(true)]
[ClassInterface(ClassInterfaceType.AutoDispatch)]
public class CenterMarkItemAdapter : DrawingDocumentItemAdapter, IDraftsman_CenterMarkItem, IDraftsman_DocumentItem
{
    private Contracts.CenterMarkDocumentItem item;
    public CenterMarkItemAdapter(Contracts.CenterMarkDocumentItem item, Contracts.IComponentCompositionService compositionService) : base(item, compositionService)
    {
        this.item = item;
    }

    protected override bool SupportsServiceImpl(string argServiceName)
    {
        return base.SupportsServiceImpl(argServiceName)
               || argServiceName == "Draftsman_CenterMarkItem";
    }

    /// <summary>
    /// Unlike the board view adapters, rotation here is a plain double with no enum conversion, so
    /// whatever value the caller sends is stored as given.
    /// </summary>
    [DispId(527160)]
    public double GetState_Rotation() => item.Rotation;

    [DispId(527225)]
    public void SetState_Rotation(double argValue) => item.Rotation = argValue;
}
