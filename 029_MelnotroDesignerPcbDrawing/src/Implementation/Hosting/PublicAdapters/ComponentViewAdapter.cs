/*
 * Exposes a component view to COM automation clients, forwarding the component designator,
 * rotation and view side to the wrapped Contracts.ComponentView. Rotation and view side travel as
 * ints that are converted to and from the contract enums, and view side maps
 * Contracts.BoardAssemblyViewSide onto TBoardViewSide.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using Melnotro.Designer.PcbDrawing.DataSerialization.V1;
using EDP;

namespace Melnotro.Designer.PcbDrawing.Implementation.Hosting.PublicAdapters;

[ComVisible(true)]
[ClassInterface(ClassInterfaceType.AutoDispatch)]
public class ComponentViewAdapter : DrawingDocumentItemAdapter, IDraftsman_ComponentView, IDraftsman_DocumentItem
{
    private Contracts.ComponentView view;
    public ComponentViewAdapter(Contracts.ComponentView view, Contracts.IComponentCompositionService compositionService) : base(view, compositionService)
    {
        this.view = view;
    }

    protected override bool SupportsServiceImpl(string argServiceName)
    {
        return base.SupportsServiceImpl(argServiceName)
               || argServiceName == "Draftsman_ComponentView";
    }

    /// <summary>
    /// The designator is nullable, and null passes through unchanged in both directions.
    /// </summary>
    [DispId(527162)]
    public string? GetState_Component() => view.ComponentDesignator;

    [DispId(527167)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public int Internal_GetState_Rotation()
        => view.Rotation.ConvertEnum<Contracts.OrthogonalRotation, TOrthogonalRotation>().ToDataV2();
    
    [DispId(527127)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public int Internal_GetState_ViewSide()
        => view.ViewSide.ConvertEnum<Contracts.BoardAssemblyViewSide, TBoardViewSide>().ToDataV2();

    /// <summary>
    /// Only the designator setter calls UpdateBoardInformation afterwards. The rotation and
    /// view-side setters here just store the value.
    /// </summary>
    [DispId(527140)]
    public void SetState_Component(string? argValue)
    {
        view.ComponentDesignator = argValue;
        UpdateBoardInformation();
    }

    [DispId(527195)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public void SetState_Rotation(int argValue)
        => view.Rotation = argValue.ToObject<Contracts.OrthogonalRotation>();

    /// <summary>
    /// Decodes the int straight into Contracts.BoardAssemblyViewSide, without the TBoardViewSide
    /// step that the getter uses.
    /// </summary>
    [DispId(527249)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public void SetState_ViewSide(int argSide) => view.ViewSide = argSide.ToObject<Contracts.BoardAssemblyViewSide>();
}
