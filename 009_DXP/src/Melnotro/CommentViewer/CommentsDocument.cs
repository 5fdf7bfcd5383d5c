/*
 * A document class, exposed to COM through an auto-dispatch class interface, that adds panel and
 * notification name constants and passes its module, kind and file name to ServerDocumnet
 * unchanged.
 */
using Melnotro.CommentsPanel;
using System.Runtime.InteropServices;

using DXP;

namespace Melnotro.CommentViewer
{
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class CommentsDocument : ServerDocumnet
    {
        public const string VIEWMESSAGESPANEL = "Comments";
        public const string VIEWMESSAGESPANELCAPTION = "Comments";

        /// <summary>
        /// These are dotted names, so with Utils.NotificationStartsFrom "melnotro.dxp.comments.x"
        /// matches this prefix but "melnotro.dxp.commentsx" does not.
        /// </summary>
        public const string COMMENTSNOTIFICATION = "melnotro.dxp.comments";
        public const string DOCUMENTNOTIFICATION = "melnotro.dxp.document";
        public const string SYSTEMNOTIFICATION = "melnotro.dxp.system";

        public CommentsDocument(IServerModule serverModule, string kind, string fileName) : base(serverModule, kind, fileName)
        {

        }
    }
}
