namespace Melnotro.CommentsPanel.Contracts.Data
{
    /// <summary>
    /// The document the threads belong to: Identifier keys the group, DocumentName is its header.
    /// </summary>
    public class CommentThreadGroup
    {
        public string Identifier { get; set; }

        public string DocumentName { get; set; }
    }
}
