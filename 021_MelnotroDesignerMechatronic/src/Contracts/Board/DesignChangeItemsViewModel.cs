using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// One row of the design change list: a group of change items shown under one object name,
    /// object type and change type, which the user accepts or rejects together.
    /// </summary>
    public class DesignChangeItemsViewModel : INotifyPropertyChanged
    {
        private bool accepted;
        private bool showSourcePreview;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>Raised whenever Accepted is set to another value.</summary>
        public event Action Accept;

        public DesignChangeItemsViewModel()
        {
            Changes = new List<DesignChangeItem>();
        }

        /// <summary>
        /// A row for a single change, named by its designator; the change detection adds the change (or the group's
        /// changes) to it.
        /// </summary>
        public DesignChangeItemsViewModel(DesignChangeItem changeItem, bool enableComponentsRecognition, HostingApplicationType hostApplication)
            : this()
        {
            ObjectName = changeItem.ObjectDesignator;
            ObjectType = string.IsNullOrEmpty(changeItem.ObjectTypeString) ? changeItem.ObjectType.DeclaredName() : changeItem.ObjectTypeString;
            ChangeType = changeItem.ChangeType.DeclaredName();
            AcceptForbidden = changeItem.AcceptForbidden;
            AcceptForbiddenMessage = changeItem.AcceptForbiddenMessage;
            EnableComponentsRecognition = enableComponentsRecognition;
            HostApplication = hostApplication;
        }

        public List<DesignChangeItem> Changes { get; }
        public string ObjectName { get; set; }
        public string ObjectType { get; set; }
        public string ChangeType { get; set; }
        public bool Accepted
        {
            get => accepted;
            set
            {
                if (accepted == value)
                    return;
                accepted = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Accepted)));
                Accept?.Invoke();
            }
        }

        /// <summary>The user's note on the change, reported with the review outcome.</summary>
        public string Comment { get; set; }

        /// <summary>Accepting is forbidden, so the row's Accepted is not changed by check-all commands.</summary>
        public bool IsReadonly => AcceptForbidden;

        /// <summary>The change's data could not be read; the row counts for no accept state.</summary>
        public bool IsInvalid { get; set; }

        /// <summary>The row is a PCB room (its object type text names a room).</summary>
        public bool IsPcbRoom => string.Equals(ObjectType, "Room", StringComparison.OrdinalIgnoreCase);

        /// <summary>Preview the source (incoming) state of the row's changes; set on each change of the row.</summary>
        public bool ShowSourcePreview
        {
            get => showSourcePreview;
            set
            {
                if (showSourcePreview == value)
                    return;
                showSourcePreview = value;
                foreach (var change in Changes)
                    change.ShowSourcePreview = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ShowSourcePreview)));
            }
        }
        public bool AcceptForbidden { get; set; }
        public string AcceptForbiddenMessage { get; set; }
        public bool EnableComponentsRecognition { get; }
        public HostingApplicationType HostApplication { get; }

        /// <summary>The change moves an object against a constraint of the MCAD design.</summary>
        public bool ConstraintsViolation { get; set; }

        /// <summary>The row starts unaccepted; check-all commands leave it so.</summary>
        public bool NotAcceptedByDefault { get; set; }

        /// <summary>The warning shown for the row; HasWarnings while it is set.</summary>
        public string WarningMessage { get; set; }

        public bool HasWarnings => !string.IsNullOrEmpty(WarningMessage);

        /// <summary>The row has component type property changes to show in its details.</summary>
        public bool HasDetails => ComponentTypePropChanges.Count > 0;

        /// <summary>Component type properties the row's change alters, shown in its details.</summary>
        public List<ComponentTypePropChange> ComponentTypePropChanges { get; } = new List<ComponentTypePropChange>();

        /// <summary>One changed component type property: its name with the value before and after.</summary>
        public class ComponentTypePropChange
        {
            public string PropertyName { get; set; }
            public string OldValue { get; set; }
            public string NewValue { get; set; }
        }
    }
}
