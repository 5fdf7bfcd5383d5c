/*
 * Exposes a drawing document to COM automation clients, reporting its page count and handing out
 * page adapters by index.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using EDP;

namespace Melnotro.Designer.PcbDrawing.Implementation.Hosting.PublicAdapters;

[ComVisible(true)]
[ClassInterface(ClassInterfaceType.AutoDispatch)]
public class DrawingDocumentAdapter : BasePublicAdapter, IDraftsman_DocumentData
{
    private Contracts.DrawingDocument document;

    public DrawingDocumentAdapter(Contracts.DrawingDocument document, Contracts.IComponentCompositionService service) : base(service)
    {
        this.document = document;
    }

    protected override bool SupportsServiceImpl(string argServiceName)
    {
        return base.SupportsServiceImpl(argServiceName)
               || argServiceName == "Draftsman_DocumentData";
    }

    [DispId(527106)]
    public int GetState_PageCount() => document.Pages.Count;

    /// <summary>
    /// An index outside 0 to Pages.Count - 1 returns null instead of throwing; with 3 pages, an
    /// index of 3 or -1 gives null. Each valid call builds a new DrawingDocumentPageAdapter that
    /// shares this adapter's CompositionService.
    /// </summary>
    [DispId(527097)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public object Internal_GetState_Page(int argIndex)
        => argIndex >= 0 && argIndex < document.Pages.Count
            ? new DrawingDocumentPageAdapter(document.Pages[argIndex], CompositionService)
            : null;
}
