/*
 * Exposes a board region view to COM automation clients, answering service queries for the
 * region-view name and forwarding rotation reads and writes to the wrapped
 * Contracts.BoardRegionView. Rotation is passed as an int: the getter converts
 * Contracts.OrthogonalRotation to TOrthogonalRotation before encoding it, and the setter decodes
 * the int directly into Contracts.OrthogonalRotation.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using Melnotro.Designer.PcbDrawing.DataSerialization.V1;
using EDP;

namespace Melnotro.Designer.PcbDrawing.Implementation.Hosting.PublicAdapters;

[ComVisible(true)]
[ClassInterface(ClassInterfaceType.AutoDispatch)]
public class BoardRegionViewAdapter : DrawingDocumentItemAdapter, IDraftsman_RegionView, IDraftsman_DocumentItem
{
    private Contracts.BoardRegionView view;
    public BoardRegionViewAdapter(Contracts.BoardRegionView view, Contracts.IComponentCompositionService compositionService) : base(view, compositionService)
    {
        this.view = view;
    }

    /// <summary>
    /// Adds this view's service name on top of whatever the base adapter already supports.
    /// </summary>
    protected override bool SupportsServiceImpl(string argServiceName)
    {
        return base.SupportsServiceImpl(argServiceName)
               || argServiceName == "Draftsman_RegionView";
    }

    [DispId(527201)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public int Internal_GetState_Rotation()
        => view.Rotation.ConvertEnum<Contracts.OrthogonalRotation, TOrthogonalRotation>().ToDataV2();

    [DispId(527243)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public void SetState_Rotation(int argValue) => view.Rotation = argValue.ToObject<Contracts.OrthogonalRotation>();
}
