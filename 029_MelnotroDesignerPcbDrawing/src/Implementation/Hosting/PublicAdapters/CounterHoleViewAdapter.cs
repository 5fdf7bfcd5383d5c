/*
 * Exposes a counter hole view to COM automation clients, forwarding the hole id and view side to
 * the wrapped Contracts.CounterHoleView. Both setters store the value and then call
 * UpdateBoardInformation, while the getters only read. View side crosses as an int converted to
 * and from Contracts.BoardAssemblyViewSide.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using Melnotro.Designer.PcbDrawing.DataSerialization.V1;
using EDP;

namespace Melnotro.Designer.PcbDrawing.Implementation.Hosting.PublicAdapters;

[ComVisible(true)]
[ClassInterface(ClassInterfaceType.AutoDispatch)]
public class CounterHoleViewAdapter : DrawingDocumentItemAdapter, IDraftsman_CounterHoleView, IDraftsman_DocumentItem
{
    private Contracts.CounterHoleView view;
    public CounterHoleViewAdapter(Contracts.CounterHoleView view, Contracts.IComponentCompositionService compositionService) : base(view, compositionService)
    {
        this.view = view;
    }

    protected override bool SupportsServiceImpl(string argServiceName)
    {
        return base.SupportsServiceImpl(argServiceName)
               || argServiceName == "Draftsman_CounterHoleView";
    }

    [DispId(527141)]
    public string GetState_HoleId() => view.HoleId;

    [DispId(527196)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public int Internal_GetState_ViewSide()
        => view.ViewSide.ConvertEnum<Contracts.BoardAssemblyViewSide, TBoardViewSide>().ToDataV2();

    [DispId(527239)]
    public void SetState_HoleId(string argValue)
    {
        view.HoleId = argValue;
        UpdateBoardInformation();
    }

    /// <summary>
    /// The int is decoded straight into Contracts.BoardAssemblyViewSide, whereas the getter goes
    /// through TBoardViewSide before encoding.
    /// </summary>
    [DispId(527145)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public void SetState_ViewSide(int argSide)
    {
        view.ViewSide = argSide.ToObject<Contracts.BoardAssemblyViewSide>();
        UpdateBoardInformation();
    }
}
