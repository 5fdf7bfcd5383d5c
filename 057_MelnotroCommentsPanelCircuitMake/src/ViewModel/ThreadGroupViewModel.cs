/*
 * Wraps a CommentThreadGroup for display, taking its Identifier as Id and DocumentName as Header,
 * and holds that group's thread view models. OnThreadsChanged sorts the threads by descending Date
 * and points each thread's ParentGroup back at this group, so call it after changing Threads. The
 * filter, collapse and header-visibility flags and the toggle command raise a change notification
 * only when the new value differs.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using Melnotro.CommentsPanel.Contracts.Data;

namespace Melnotro.CommentsPanel.CircuitMaker.ViewModel
{
    internal class ThreadGroupViewModel : ViewModelBase
    {
        private bool skipOnThreadsChanged;

        private bool isFilteredOut;
        private bool isCollapsed;
        private bool showGroupHeader;
        private ICommand toggleGroupExpansionCommand;

        public ThreadGroupViewModel(CommentThreadGroup group)
        {
            CommentThreadGroup = group;
            Id = group.Identifier;
            Header = group.DocumentName;
            // Threads starts empty and nothing here fills it from the group, so the call below has
            // no threads to sort or link.
            Threads = new ObservableCollection<ThreadViewModel>();

            OnThreadsChanged();
        }

        public void OnThreadsChanged()
        {
            // The flag makes a call that arrives during the sort or linking return at once.
            if (skipOnThreadsChanged)
                return;
            skipOnThreadsChanged = true;

            Threads.SortByDescending(x => x.Date);

            // Every thread in the list gets its link back to this group, including threads added
            // since the last call.
            foreach (ThreadViewModel thread in Threads)
                thread.ParentGroup = this;

            skipOnThreadsChanged = false;
        }

        public CommentThreadGroup CommentThreadGroup { get; private set; }

        public string Id { get; set; }

        public string Header { get; set; }

        public ObservableCollection<ThreadViewModel> Threads { get; private set; }

        public bool IsFilteredOut
        {
            get { return isFilteredOut; }
            set
            {
                if (isFilteredOut == value)
                    return;

                isFilteredOut = value;
                OnPropertyChanged("IsFilteredOut");
            }
        }

        public bool IsCollapsed
        {
            get { return isCollapsed; }
            set
            {
                if (isCollapsed == value)
                    return;

                isCollapsed = value;
                OnPropertyChanged("IsCollapsed");
            }
        }

        public bool ShowGroupHeader
        {
            get { return showGroupHeader; }
            set
            {
                if (showGroupHeader == value)
                    return;

                showGroupHeader = value;
                OnPropertyChanged("ShowGroupHeader");
            }
        }

        public ICommand ToggleGroupExpansionCommand
        {
            get { return toggleGroupExpansionCommand; }
            set
            {
                // Compares by reference, so assigning the same command instance again raises no
                // notification.
                if (ReferenceEquals(toggleGroupExpansionCommand, value))
                    return;

                toggleGroupExpansionCommand = value;
                OnPropertyChanged("ToggleGroupExpansionCommand");
            }
        }
    }
}
