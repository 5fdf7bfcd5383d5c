/*
 * Exposes a comment thread item to COM automation clients as read-only state: whether the thread
 * is resolved, and its text, both read straight from the wrapped Contracts.CommentsThreadItem.
 */
using System.Runtime.InteropServices;

using EDP;

namespace Melnotro.Designer.PcbDrawing.Implementation.Hosting.PublicAdapters;

[ComVisible(true)]
[ClassInterface(ClassInterfaceType.AutoDispatch)]
public class CommentThreadAdapter : DrawingDocumentItemAdapter, IDraftsman_CommentsThreadItem, IDraftsman_DocumentItem
{
    private Contracts.CommentsThreadItem view;

    public CommentThreadAdapter(Contracts.CommentsThreadItem view, Contracts.IComponentCompositionService compositionService) : base(view, compositionService)
    {
        this.view = view;
    }

    /// <summary>
    /// Recognizes the comments-thread service name in addition to those the base adapter supports.
    /// </summary>
    protected override bool SupportsServiceImpl(string argServiceName)
    {
        return base.SupportsServiceImpl(argServiceName)
               || argServiceName == "Draftsman_CommentsThreadItem";
    }

    [DispId(527122)]
    public bool GetState_Resolved() => view.Resolved;

    [DispId(527188)]
    public string GetState_Text() => view.Text;
}
