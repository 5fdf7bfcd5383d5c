using System.Collections.Generic;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// One row of the design change list: a group of change items shown under one object name,
    /// object type and change type, which the user accepts or rejects together.
    /// </summary>
    public class DesignChangeItemsViewModel
    {
        public DesignChangeItemsViewModel()
        {
            Changes = new List<DesignChangeItem>();
        }

        /// <summary>
        /// A row for a single change, named by its designator.
        /// </summary>
        public DesignChangeItemsViewModel(DesignChangeItem changeItem, bool enableComponentsRecognition, HostingApplicationType hostApplication)
            : this()
        {
            Changes.Add(changeItem);
            ObjectName = changeItem.ObjectDesignator;
            ObjectType = string.IsNullOrEmpty(changeItem.ObjectTypeString) ? changeItem.ObjectType.ToString() : changeItem.ObjectTypeString;
            ChangeType = changeItem.ChangeType.ToString();
            AcceptForbidden = changeItem.AcceptForbidden;
            AcceptForbiddenMessage = changeItem.AcceptForbiddenMessage;
            EnableComponentsRecognition = enableComponentsRecognition;
            HostApplication = hostApplication;
        }

        public List<DesignChangeItem> Changes { get; }
        public string ObjectName { get; set; }
        public string ObjectType { get; set; }
        public string ChangeType { get; set; }
        public bool Accepted { get; set; }
        public bool AcceptForbidden { get; set; }
        public string AcceptForbiddenMessage { get; set; }
        public bool EnableComponentsRecognition { get; }
        public HostingApplicationType HostApplication { get; }
    }
}
