/*
 * Models one change application in the UI. The application counts as rejected when its comment is
 * non-empty. For rejected applications, the constructor starts a background load of the per-item
 * results. Those results are sorted into rejected and applied lists on the UI thread. The load
 * then raises change notifications and asks the owning UserActivityViewModel to refresh its
 * summary. The owner's DesignRevisionData supplies the project ID for that query.
 */
using Melnotro.Designer.Mechatronic.Plugin.Common.Properties;
using System.Collections.ObjectModel;
using System.Linq;
using Melnotro.Designer.Mechatronic.UI2.ViewModels;
using Melnotro.Designer.Mechatronic.Contracts.Repository;
using Melnotro.Designer.Mechatronic.Contracts;
using System;
using System.Threading.Tasks;
using System.Windows;

namespace Melnotro.Designer.Mechatronic.Plugin.ViewModels
{
    /// <summary>
    /// Represents one change application in UI
    /// </summary>
    public class ChangeApplicationViewModel : ViewModelBase
    {
        private ChangeApplication changeApplication;
        private IRepositoryService repositoryService;
        private IPluginServerConnectionService connectionService;
        private bool appliedItemsShown;
        private UserActivityViewModel userActivityViewModel;

        public UserViewModel User { get; set; }
        public bool IsMEApplication { get; set; }
        /// <summary>
        /// This is the negation of IsMEApplication, which the owner sets after construction.
        /// </summary>
        public bool IsEEApplication => !IsMEApplication;
        public DateTime CreatedAt { get; set; }

        /// <summary>
        /// Return true when any of changes was rejected
        /// </summary>
        public bool IsRejected => !String.IsNullOrEmpty(this.changeApplication.Comment);

        /// <summary>
        /// Return true when all changes were applied
        /// </summary>
        public bool Accepted => !this.IsRejected;

        public ObservableCollection<RejectedChangeItem> Items { get; } = new ObservableCollection<RejectedChangeItem>();
        public ObservableCollection<AppliedChangeItem> AppliedItems { get; } = new ObservableCollection<AppliedChangeItem>();

        /// <summary>
        /// This is formatted from the current AppliedItems count. It only refreshes in the UI after
        /// LoadApplicationItems raises a notification for it.
        /// </summary>
        public string ShowAcceptedChangesStr => String.Format(LocalizedStrings.ShowAcceptedChanges__0_, AppliedItems.Count);

        public bool AppliedItemsHidden => !this.AppliedItemsShown;
        public bool AppliedItemsShown
        {
            get
            {
                return this.appliedItemsShown;
            }
            set
            {
                // The setter returns early when the value is unchanged, so the paired
                // AppliedItemsHidden and AppliedItemsShown notifications fire only on real
                // changes.
                if (this.appliedItemsShown == value)
                {
                    return;
                }

                this.appliedItemsShown = value;
                OnPropertyChanged(nameof(AppliedItemsHidden));
                OnPropertyChanged(nameof(AppliedItemsShown));
            }
        }

        public ChangeApplicationViewModel(UserActivityViewModel userActivityViewModel, ChangeApplication changeApplication, IRepositoryService repositoryService, IPluginServerConnectionService connectionService)
        {
            this.changeApplication = changeApplication;
            this.repositoryService = repositoryService;
            this.connectionService = connectionService;
            this.userActivityViewModel = userActivityViewModel;

            // The item lists are fetched only for rejected applications. For accepted ones both
            // lists stay empty, and the applied section starts expanded.
            if (this.IsRejected)
            {
                // The task is not awaited, so the constructor returns at once and the lists fill
                // in later.
                var t = Task.Run(() => LoadApplicationItems());
            }
            else
            {
                // The backing field is set directly because nothing is bound yet during
                // construction, so no notification is needed.
                this.appliedItemsShown = true;
            }
        }

        private void LoadApplicationItems()
        {
            // The repository query runs on the background thread that the constructor started.
            var items = repositoryService.GetChangeApplicationItems(connectionService.Connection, this.userActivityViewModel.DesignRevisionData.ProjectID, this.changeApplication);

            // The ObservableCollections are bound to the UI, so they are changed only through the
            // application dispatcher.
            Application.Current.Dispatcher.Invoke(() =>
            {
                Items.Clear();
                foreach (var item in items)
                {
                    // Items are sorted by exact State text. An item whose state is neither
                    // "Rejected" nor "Applied" is dropped.
                    if (item.State == "Rejected")
                    {
                        Items.Add(new RejectedChangeItem { ChangeDescription = item.ChangeType + ": " + item.ObjectId, ChangeType = item.ChangeType, Comment = item.Comment });
                    }
                    if (item.State == "Applied")
                    {
                        AppliedItems.Add(new AppliedChangeItem { ChangeDescription = item.ChangeType + ": " + item.ObjectId, ChangeType = item.ChangeType });
                    }
                }

                OnPropertyChanged(nameof(Accepted));
                OnPropertyChanged(nameof(IsRejected));
                OnPropertyChanged(nameof(ShowAcceptedChangesStr));

                // The owner's summary depends on this application's data, so it is rebuilt once
                // the items are in.
                userActivityViewModel.UpdateSummary();
            });
        }
    }

}
