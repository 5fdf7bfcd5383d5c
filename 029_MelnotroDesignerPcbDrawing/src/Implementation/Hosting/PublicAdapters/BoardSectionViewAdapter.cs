/*
 * Exposes a board section view to COM automation clients, reporting its source view id and
 * forwarding rotation to the wrapped Contracts.BoardSectionView. Rotation travels as an int: the
 * getter converts Contracts.OrthogonalRotation via TOrthogonalRotation and encodes it, and the
 * setter decodes the int straight back into Contracts.OrthogonalRotation.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using Melnotro.Designer.PcbDrawing.DataSerialization.V1;
using EDP;

namespace Melnotro.Designer.PcbDrawing.Implementation.Hosting.PublicAdapters;

[ComVisible(true)]
[ClassInterface(ClassInterfaceType.AutoDispatch)]
public class BoardSectionViewAdapter : DrawingDocumentItemAdapter, IDraftsman_SectionView, IDraftsman_DocumentItem
{
    private Contracts.BoardSectionView view;
    public BoardSectionViewAdapter(Contracts.BoardSectionView view, Contracts.IComponentCompositionService compositionService) : base(view, compositionService)
    {
        this.view = view;
    }

    protected override bool SupportsServiceImpl(string argServiceName)
    {
        return base.SupportsServiceImpl(argServiceName)
               || argServiceName == "Draftsman_SectionView";
    }

    /// <summary>
    /// A null source view id comes back as -1, so -1 means the section has no source view.
    /// </summary>
    [DispId(527214)]
    public int GetState_SourceViewId() => view.SourceViewId ?? -1;

    [DispId(527227)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public int Internal_GetState_Rotation()
        => view.Rotation.ConvertEnum<Contracts.OrthogonalRotation, TOrthogonalRotation>().ToDataV2();

    [DispId(527151)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public void SetState_Rotation(int argValue) => view.Rotation = argValue.ToObject<Contracts.OrthogonalRotation>();
}
