/*
 * Panel view that hosts the comments panel form under a given view name and caption, exposed to
 * COM through automatic dispatch.
 */
using System.Runtime.InteropServices;

namespace Melnotro.CommentViewer
{
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class CommentsView : DXP.ServerPanelView
    {
        public CommentsView(DXP.ServerPanelForm argFrm, string argViewName, string argCaption)
            : base(argFrm, argViewName, argCaption)
        {
        }
    }
}
