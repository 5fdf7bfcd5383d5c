namespace Melnotro.CommentsPanel.Contracts.Data
{
    /// <summary>
    /// A comment together with its thread and document group, as loaded from the service.
    /// </summary>
    public class CommentExtended
    {
        public Comment Comment { get; set; }

        public CommentThread Thread { get; set; }

        public CommentThreadGroup Group { get; set; }
    }
}
