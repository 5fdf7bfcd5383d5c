using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mechatronic.UI2.ViewModels
{
    /// <summary>
    /// The revision history of the collaboration panel's current project, newest first, loaded a page at a time
    /// (LoadMoreMessages) through the repository service. Its services are MEF imports: once they are set it follows
    /// the current project and the sign-in.
    /// </summary>
    public class RevisionHistoryVM : INotifyPropertyChanged, IPartImportsSatisfiedNotification
    {
        private const int PageSize = 10;

        [Import] private IRepositoryService repositoryService = null;
        [Import] private IServerConnectionService serverConnectionService = null;
        [Import] private IProjectService projectService = null;

        private bool isVisible;
        private string userID;
        private int totalRevisionsCount;
        private bool isLoading;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>Shown while signed in with a current project.</summary>
        public bool IsVisible { get => isVisible; private set => Set(ref isVisible, value, nameof(IsVisible)); }

        /// <summary>The signed-in user as the connection names it (its user id; the connection holds no display name).</summary>
        public string UserName => UserID;

        /// <summary>The signed-in user; the history shows that user's revisions as the own ones.</summary>
        public string UserID
        {
            get => userID;
            private set
            {
                Set(ref userID, value, nameof(UserID));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(UserName)));
            }
        }

        public int TotalRevisionsCount { get => totalRevisionsCount; private set => Set(ref totalRevisionsCount, value, nameof(TotalRevisionsCount)); }

        public bool IsLoading { get => isLoading; private set => Set(ref isLoading, value, nameof(IsLoading)); }

        /// <summary>The revisions loaded so far, newest first.</summary>
        public List<RevisionItemVM> RevisionListItems { get; } = new List<RevisionItemVM>();

        public bool IsExistMoreRevisions => RevisionListItems.Count < TotalRevisionsCount;

        public void OnImportsSatisfied()
        {
            projectService.ProjectChanged += Reload;
            serverConnectionService.OnLoggedInHandler += (sender, e) => Reload();
            Reload();
        }

        /// <summary>Starts the history over for the current connection and project: its count, no revision loaded.</summary>
        public void Reload()
        {
            RevisionListItems.Clear();
            var connection = serverConnectionService.Connection;
            var project = projectService.CurrentProject;
            UserID = connection?.UserID;
            IsVisible = connection != null && project != null;

            IsLoading = true;
            TotalRevisionsCount = IsVisible ? repositoryService.GetRevisionCount(connection, project) : 0;
            IsLoading = false;
        }

        /// <summary>Loads the next page of older revisions; the count is cut to what there is when the server has no more.</summary>
        public void LoadMoreMessages()
        {
            var connection = serverConnectionService.Connection;
            var project = projectService.CurrentProject;
            if (connection == null || project == null || !IsExistMoreRevisions)
                return;

            IsLoading = true;
            int end = TotalRevisionsCount - RevisionListItems.Count;
            int offset = System.Math.Max(0, end - PageSize);
            var page = repositoryService.GetRevisions(connection, project, null, offset, end - offset).ToList();
            page.Reverse();
            RevisionListItems.AddRange(page.Select(revision => new RevisionItemVM(revision)));
            if (page.Count == 0)
                TotalRevisionsCount = RevisionListItems.Count;
            IsLoading = false;
        }

        private void Set<T>(ref T field, T value, string propertyName)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
                return;
            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
