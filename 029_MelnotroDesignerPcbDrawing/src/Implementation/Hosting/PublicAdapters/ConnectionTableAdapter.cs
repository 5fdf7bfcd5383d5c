/*
 * Exposes a connection table to COM automation clients, passing its component string through
 * unchanged in both directions, with no conversion.
 */
using System.Runtime.InteropServices;
using EDP;

namespace Melnotro.Designer.PcbDrawing.Implementation.Hosting.PublicAdapters;

[ComVisible(true)]
[ClassInterface(ClassInterfaceType.AutoDispatch)]
public class ConnectionTableAdapter : DrawingDocumentItemAdapter, IDraftsman_ConnectionTable, IDraftsman_DocumentItem
{
    private Contracts.ConnectionTable item;
    public ConnectionTableAdapter(Contracts.ConnectionTable item, Contracts.IComponentCompositionService compositionService) : base(item, compositionService)
    {
        this.item = item;
    }

    protected override bool SupportsServiceImpl(string argServiceName)
    {
        return base.SupportsServiceImpl(argServiceName)
               || argServiceName == "Draftsman_ConnectionTable";
    }

    [DispId(527155)]
    public string GetState_Component() => item.Component;

    /// <summary>
    /// Stores the string as given and, unlike the component view adapter, triggers no
    /// UpdateBoardInformation call afterwards.
    /// </summary>
    [DispId(527204)]
    public void SetState_Component(string argValue) => item.Component = argValue;
}
