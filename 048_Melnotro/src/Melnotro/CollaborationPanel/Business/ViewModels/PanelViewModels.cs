// View models the panel's files use and whose sources are not in the part (the pull-changes base, the workspace
// and user list items): written from what McadPcbPullChangesViewModel, NoChangesPullChangesViewModel, MainViewModel
// and InviteViewModel call.
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Melnotro.CollaborationPanel.Common;
using Melnotro.CollaborationPanel.Common.Infrastructure;
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.CollaborationPanel.Business.ViewModels
{
    /// <summary>
    /// Incoming changes shown for review: applying runs OnApplyChanges when CanApplyChanges allows it,
    /// closing runs OnCloseChanges, which tells the view to close.
    /// </summary>
    public abstract class PullChangesViewModel : BaseViewModel, IDisposable
    {
        private ICommand applyChangesCommand;
        private ICommand closeChangesCommand;

        public ObservableCollection<DesignChangeItemsViewModel> Changes { get; protected set; }

        public ICommand ApplyChangesCommand =>
            applyChangesCommand ?? (applyChangesCommand = new Melnotro.Controls.Wpf.RelayCommand<object>(o => OnApplyChanges(), CanApplyChanges));

        public ICommand CloseChangesCommand =>
            closeChangesCommand ?? (closeChangesCommand = new Command(OnCloseChanges));

        /// <summary>Raised when the changes view is done and is to be closed.</summary>
        public event EventHandler Closed;

        protected abstract void OnApplyChanges();

        protected virtual bool CanApplyChanges(object obj) => true;

        protected virtual void OnCloseChanges()
        {
            Closed?.Invoke(this, EventArgs.Empty);
        }

        public virtual void Dispose()
        {
        }
    }

    /// <summary>A workspace listed on the panel.</summary>
    public class WorkspaceConnectionViewModel
    {
        public WorkspaceConnectionViewModel(WorkspaceInfo model)
        {
            Model = model;
        }

        public WorkspaceInfo Model { get; }
    }

    /// <summary>A user offered as invitation suggestion.</summary>
    public class UserItemViewModel
    {
        public UserItemViewModel(Melnotro.Sdk.DxpAppServer.IDSUser user)
        {
            User = user;
        }

        public Melnotro.Sdk.DxpAppServer.IDSUser User { get; }

        public string FirstName => User.FirstName ?? string.Empty;

        public string LastName => User.LastName ?? string.Empty;

        public string Email => User.Email;

        public string FullNameAndEmail => $"{User.FullName} <{User.Email}>";
    }
}
