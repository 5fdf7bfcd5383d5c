/*
 * Represents one entry in a design history list and labels it as a release, an ECAD commit or an
 * ECAD to MCAD push. It resolves its author lazily and keeps at most one item selected across the
 * shared AllItems collection.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Plugin.ViewModels;
using Melnotro.Designer.Mechatronic.UI2.ViewModels;

namespace Melnotro.Designer.Mechatronic.Plugin.Common.UI.ViewModels
{
    public class HistoryItemViewModel : ViewModelBase
    {
        private bool isselected;
        private bool isvisible = true;
        private UserViewModel user;

        public DateTime CreatedAt { get; set; }

        /// <summary>
        /// ToLocalTime treats an Unspecified kind as UTC, so CreatedAt is expected to hold UTC.
        /// </summary>
        public DateTime CreatedAtLocal => CreatedAt.ToLocalTime();

        public string Comment { get; set; }

        public string CommitRevision { get; set; }

        public string CreatedByDisplayName { get; set; }

        public string CreatedByGuid { get; set; }

        public string Tag { get; set; }

        public string DesignUrl { get; set; }

        public bool IsCommit { get; set; }

        public bool IsRelease { get; set; }

        public DesignRevisionData DesignRevisionData { get; set; }

        public bool Selectable => !string.IsNullOrEmpty(DesignUrl);

        public string ItemTypeName
        {
            get
            {
                // Release wins over commit when both flags are set; neither flag means a push.
                if (IsRelease)
                    return "Release";
                if (IsCommit)
                    return "ECAD Project Commit";
                else
                    return "ECAD to MCAD Push";
            }
        }

        public UserViewModel User
        {
            get
            {
                // Created once on first read and cached, so later changes to CreatedByGuid do not
                // rebuild it.
                if (user == null)
                    user = ViewModelFactory.Instance.CreateUserViewModel(CreatedByGuid);
                return user;
            }
        }

        public bool HasTag => !string.IsNullOrEmpty(Tag);

        /// <summary>
        /// Backreference so we can do exclusive selection.
        /// </summary>
        public ObservableCollection<HistoryItemViewModel> AllItems { get; set; }

        public bool IsSelectable => !string.IsNullOrEmpty(DesignUrl);

        public bool NonSelectable => !IsSelectable;

        public bool IsSelected
        {
            get => isselected;
            set
            {
                // Items without a DesignUrl ignore selection entirely.
                if (!IsSelectable)
                    return;

                if (isselected != value)
                {
                    // Selecting clears every other selected item in AllItems first, so that
                    // collection must be set. Setting false is ignored, so an item is deselected
                    // only when another one is picked.
                    if (value)
                    {
                        foreach (var item in AllItems.Where(i => i.IsSelectedInternal))
                        {
                            item.IsSelectedInternal = false;
                        }
                        isselected = value;
                    }
                    else
                        return;

                    OnPropertyChanged(nameof(IsSelected));
                }
            }
        }

        /// <summary>
        /// Sets the flag directly with no selectability or change check, which lets IsSelected
        /// clear peers while still notifying bindings under the IsSelected name.
        /// </summary>
        public bool IsSelectedInternal
        {
            get => isselected;
            set
            {
                isselected = value;
                OnPropertyChanged(nameof(IsSelected));
            }
        }

        public bool IsVisible
        {
            get => isvisible;
            set
            {
                // Raises the change notification only when the value actually changes.
                if (isvisible != value)
                {
                    isvisible = value;
                    OnPropertyChanged(nameof(IsVisible));
                }
            }
        }
    }

}
