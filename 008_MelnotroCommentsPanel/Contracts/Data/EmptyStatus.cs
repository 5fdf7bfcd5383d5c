using System;

namespace Melnotro.CommentsPanel.Contracts.Data
{
    /// <summary>
    /// A comment or thread is empty while the comments service has given it no Guid. Callers pass
    /// null for "no thread" (a cleared selection), which counts as empty as well.
    /// </summary>
    public static class EmptyStatus
    {
        public static bool GetEmptyStatus(this Comment comment)
        {
            return comment == null || comment.Guid == Guid.Empty;
        }

        public static bool GetEmptyStatus(this CommentThread thread)
        {
            return thread == null || thread.Guid == Guid.Empty;
        }
    }
}
