namespace Melnotro.Designer.Mechatronic.Plugin.ViewModels
{
    /// <summary>A change the other side rejected, with the reviewer's comment (ChangeApplicationViewModel.Items).</summary>
    public class RejectedChangeItem
    {
        public string ChangeDescription { get; set; }
        public string ChangeType { get; set; }
        public string Comment { get; set; }
    }

    /// <summary>A change the other side applied (ChangeApplicationViewModel.AppliedItems).</summary>
    public class AppliedChangeItem
    {
        public string ChangeDescription { get; set; }
        public string ChangeType { get; set; }
    }
}
