/*
 * Holds the top-level thread groups and keeps them ordered by Header, sorting on construction and
 * whenever OnGroupsChanged is called.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Melnotro.CommentsPanel.CircuitMaker.ViewModel
{
    internal class RootViewModel
    {
        private bool skipOnGroupsChanged;

        public RootViewModel(IEnumerable<ThreadGroupViewModel> groups)
        {
            Groups = new ObservableCollection<ThreadGroupViewModel>(groups);
            OnGroupsChanged();
        }

        public void OnGroupsChanged()
        {
            // The flag makes a call that arrives while the sort below is running return at once,
            // so it does not start a second sort.
            if (skipOnGroupsChanged)
                return;
            skipOnGroupsChanged = true;

            Groups.Sort(x => x.Header);

            skipOnGroupsChanged = false;
        }

        public ObservableCollection<ThreadGroupViewModel> Groups { get; private set; }
    }
}
