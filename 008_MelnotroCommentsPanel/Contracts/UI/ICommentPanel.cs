using System.Collections.Generic;
using System.Windows.Forms;
using Melnotro.CommentsPanel.Contracts.Data;

namespace Melnotro.CommentsPanel.Contracts.UI
{
    /// <summary>
    /// The comments panel as its host drives it: the host fills and updates it, and hears of the
    /// user's changes through the events. Control is the WinForms control to place in a form.
    /// </summary>
    public interface ICommentPanel
    {
        event ExtendedCommentEventHandler CommentThreadCreated;
        event CommentThreadEventHandler CommentThreadSelected;
        event CommentThreadEventHandler CommentThreadStatusChanged;
        event CommentThreadEventHandler CommentThreadDeselected;
        event CommentThreadEventHandler CommentThreadDeleted;
        event ExtendedCommentEventHandler CommentAdded;
        event CommentEventHandler CommentChanged;
        event CommentEventHandler CommentDeleted;

        UserControl Control { get; }

        bool HasActiveThread();

        void SetActiveDocument(string docName);

        void CloseDocument();

        void SetShowClosedStatus(bool showClosedFlag);

        void SetShowGroupsStatus(bool showGroupsFlag);

        void SetCurrentUserName(string userName);

        void AddComments(IList<CommentExtended> comments);

        void AddCommentThread(Comment comment, CommentThread thread, CommentThreadGroup group);

        void AddCommentThread(CommentThread thread);

        void AddComment(CommentExtended commentEx);

        void AddComment(Comment comment, CommentThread thread, CommentThreadGroup group);

        void Clear();

        void DeselectCommentThreads();

        void SelectCommentThread(CommentThread thread);

        void ModifyComment(Comment comment);

        void ModifyCommentThreadStatus(CommentThread thread);

        void DeleteComment(Comment comment);
    }
}
