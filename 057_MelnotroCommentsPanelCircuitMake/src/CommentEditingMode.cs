/*
 * Lists the comment editing modes, with None as zero.
 */
namespace Melnotro.CommentsPanel.CircuitMaker
{
    public enum CommentEditingMode
    {
        None = 0,
        CreateThread,
        ReplyToThread,
        EditComment
    }
}
