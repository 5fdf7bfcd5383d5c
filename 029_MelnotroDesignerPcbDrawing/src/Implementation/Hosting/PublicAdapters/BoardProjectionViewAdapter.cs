/*
 * Exposes a board projection view to COM automation clients under the isometric-view service name,
 * reading and writing the wrapped Contracts.BoardProjectionView. Every setter here stores the new
 * value and then calls UpdateBoardInformation, so that refresh follows each change, while the
 * getters only read. View side crosses as an int mapped between
 * Contracts.BoardAssemblyProjectionSide and TBoardViewSide.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using Melnotro.Designer.PcbDrawing.DataSerialization.V1;
using EDP;

namespace Melnotro.Designer.PcbDrawing.Implementation.Hosting.PublicAdapters;

[ComVisible(true)]
[ClassInterface(ClassInterfaceType.AutoDispatch)]
public class BoardProjectionViewAdapter : DrawingDocumentItemAdapter, IDraftsman_IsometricView, IDraftsman_DocumentItem
{
    private Contracts.BoardProjectionView view;
    public BoardProjectionViewAdapter(Contracts.BoardProjectionView view, Contracts.IComponentCompositionService compositionService) : base(view, compositionService)
    {
        this.view = view;
    }

    protected override bool SupportsServiceImpl(string argServiceName)
    {
        return base.SupportsServiceImpl(argServiceName)
               || argServiceName == "Draftsman_IsometricView";
    }

    /// <summary>
    /// Any hole display mode other than ShowNone reads as true, while the setter below only ever
    /// writes ShowAll or ShowNone, so calling the setter with true and then this getter returns
    /// true.
    /// </summary>
    [DispId(527241)]
    public bool GetState_DisplayHoles() => view.HoleDisplayMode != Contracts.HoleDisplayMode.ShowNone;

    [DispId(527134)]
    public bool GetState_ShowNoBom() => view.ShowNoBom;

    [DispId(527121)]
    public string GetState_Variant() => view.Variant;

    [DispId(527250)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public int Internal_GetState_ViewSide() => view.ViewSide.ConvertEnum<Contracts.BoardAssemblyProjectionSide, TBoardViewSide>().ToDataV2();

    [DispId(527164)]
    public void SetState_DisplayHoles(bool argValue)
    {
        view.HoleDisplayMode = argValue ? Contracts.HoleDisplayMode.ShowAll : Contracts.HoleDisplayMode.ShowNone;
        UpdateBoardInformation();
    }

    [DispId(527149)]
    public void SetState_ShowNoBom(bool argValue)
    {
        view.ShowNoBom = argValue;
        UpdateBoardInformation();
    }

    [DispId(527237)]
    public void SetState_Variant(string argValue)
    {
        // The variant is stored and the board information refreshed only when CheckVarianName
        // accepts the name. What gets stored is the out value from that check, not argValue
        // itself, and a rejected name returns without any change or error.
        if (CheckVarianName(argValue, out var variant))
        {
            view.Variant = variant;
            UpdateBoardInformation();
        }
    }

    [DispId(527234)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public void SetState_ViewSide(int argSide)
    {
        view.ViewSide = argSide.ToObject<Contracts.BoardAssemblyProjectionSide>();
        UpdateBoardInformation();
    }
}
