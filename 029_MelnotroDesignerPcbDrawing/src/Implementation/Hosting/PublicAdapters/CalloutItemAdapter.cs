/*
 * Exposes a callout item to COM automation clients, reporting the item that its first target
 * anchor snaps to and the first of its source texts.
 */
using System.Runtime.InteropServices;
using EDP;

namespace Melnotro.Designer.PcbDrawing.Implementation.Hosting.PublicAdapters;

[ComVisible(true)]
[ClassInterface(ClassInterfaceType.AutoDispatch)]
public class CalloutItemAdapter : DrawingDocumentItemAdapter, IDraftsman_CalloutItem, IDraftsman_DocumentItem
{
    private Contracts.CalloutDocumentItem view;
    public CalloutItemAdapter(Contracts.CalloutDocumentItem view, Contracts.IComponentCompositionService compositionService) : base(view, compositionService)
    {
        this.view = view;
    }

    protected override bool SupportsServiceImpl(string argServiceName)
    {
        return base.SupportsServiceImpl(argServiceName)
               || argServiceName == "Draftsman_CalloutItem";
    }

    /// <summary>
    /// A null or empty anchor list yields -1. Otherwise only anchor 0 is consulted, so any further
    /// anchors never affect the result.
    /// </summary>
    [DispId(527206)]
    public int GetState_SourceViewId() => (view.TargetAnchors?.Count ?? 0) < 1
        ? -1
        : view.TargetAnchors.GetAnchor(0).SnapTargetItemId;

    [DispId(527181)]
    public string GetState_Text() => view.GetSourceText(0);
}
