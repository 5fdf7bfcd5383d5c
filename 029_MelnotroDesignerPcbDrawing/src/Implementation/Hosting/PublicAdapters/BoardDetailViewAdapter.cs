/*
 * Exposes a board detail view to COM automation clients through late-bound dispatch, forwarding
 * each getter and setter straight to the wrapped Contracts.BoardDetailView. Rotation crosses the
 * boundary as an int: the getter converts Contracts.OrthogonalRotation through TOrthogonalRotation
 * before encoding it, and the setter decodes the int directly back into
 * Contracts.OrthogonalRotation.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using Melnotro.Designer.PcbDrawing.DataSerialization.V1;
using EDP;

namespace Melnotro.Designer.PcbDrawing.Implementation.Hosting.PublicAdapters;

[ComVisible(true)]
[ClassInterface(ClassInterfaceType.AutoDispatch)]
public class BoardDetailViewAdapter : DrawingDocumentItemAdapter, IDraftsman_BoardDetailView, IDraftsman_DocumentItem
{
    private Contracts.BoardDetailView view;

    public BoardDetailViewAdapter(Contracts.BoardDetailView view, Contracts.IComponentCompositionService compositionService) : base(view, compositionService)
    {
        this.view = view;
    }

    protected override bool SupportsServiceImpl(string argServiceName)
    {
        return base.SupportsServiceImpl(argServiceName)
               || argServiceName == "Draftsman_BoardDetailView";
    }

    /// <summary>
    /// When the view has no source view id, this returns -1, so callers must read -1 as "no source
    /// view" rather than as a real id.
    /// </summary>
    [DispId(527130)]
    public int GetState_SourceViewId() => view.SourceViewId ?? -1;

    [DispId(527152)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public int Internal_GetState_Rotation()
        => view.Rotation.ConvertEnum<Contracts.OrthogonalRotation, TOrthogonalRotation>().ToDataV2();

    [DispId(527222)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public void SetState_Rotation(int argValue) => view.Rotation = argValue.ToObject<Contracts.OrthogonalRotation>();

}
