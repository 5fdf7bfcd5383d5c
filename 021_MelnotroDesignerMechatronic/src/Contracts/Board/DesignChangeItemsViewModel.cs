namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// One row of the design change list: the change item with the name and type shown for it.
    /// </summary>
    public class DesignChangeItemsViewModel
    {
        public DesignChangeItemsViewModel()
        {
        }

        public DesignChangeItemsViewModel(DesignChangeItem changeItem, bool enableComponentsRecognition, HostingApplicationType hostApplication)
        {
            ChangeItem = changeItem;
            EnableComponentsRecognition = enableComponentsRecognition;
            HostApplication = hostApplication;
            ObjectName = changeItem.ObjectDesignator;
            ObjectType = changeItem.ObjectTypeString ?? changeItem.ObjectType.ToString();
        }

        public DesignChangeItem ChangeItem { get; set; }
        public bool EnableComponentsRecognition { get; }
        public HostingApplicationType HostApplication { get; }
        public string ObjectName { get; set; }
        public string ObjectType { get; set; }
    }
}
