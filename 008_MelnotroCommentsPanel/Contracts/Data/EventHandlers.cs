namespace Melnotro.CommentsPanel.Contracts.Data
{
    /// <summary>Raised with the thread that was selected, deselected, deleted or resolved/reopened.</summary>
    public delegate void CommentThreadEventHandler(CommentThread thread);

    /// <summary>Raised with a new comment and the thread and group it goes to.</summary>
    public delegate void ExtendedCommentEventHandler(Comment comment, CommentThread thread, CommentThreadGroup group);

    /// <summary>Raised with the comment that was changed or deleted.</summary>
    public delegate void CommentEventHandler(Comment comment);
}
