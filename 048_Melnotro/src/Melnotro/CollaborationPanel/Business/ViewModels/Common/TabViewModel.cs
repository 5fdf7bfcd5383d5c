/*
 * Base view model for a tab, holding the data source and project manager service for derived tabs.
 * Its observable properties raise change notification only when a value actually changes. Load
 * runs the derived LoadData on a background task while IsDataLoading reports progress. It skips
 * loading when the current project is not managed.
 */
using System.Threading.Tasks;
using Melnotro.CollaborationPanel.Common;
using Melnotro.CollaborationPanel.Common.Model;
using Melnotro.SDK;
using NLog;

namespace Melnotro.CollaborationPanel.Business.ViewModels.Common
{
    public abstract class TabViewModel : BaseViewModel
    {
        protected readonly ICollaborationDataSource CollaborationDataSource;
        protected readonly IProjectManagerService ProjectManagerService;

        protected TabViewModel(
            ICollaborationDataSource collaborationDataSource,
            IProjectManagerService projectManagerService)
        {
            CollaborationDataSource = collaborationDataSource;
            ProjectManagerService = projectManagerService;
        }

        public abstract int Order { get; }

        public virtual void ReInit()
        {
        }

        private string header;

        public string Header
        {
            get => header;

            set
            {
                if (value == header)
                {
                    return;
                }

                header = value;
                OnPropertyChanged(nameof(Header));
            }
        }

        private bool isSelected;

        public bool IsSelected
        {
            get => isSelected;

            set
            {
                if (value == isSelected)
                {
                    return;
                }

                isSelected = value;
                OnPropertyChanged(nameof(IsSelected));
            }
        }

        private bool isDataLoading;

        public bool IsDataLoading
        {
            get => isDataLoading;

            set
            {
                if (value == isDataLoading)
                {
                    return;
                }

                isDataLoading = value;
                OnPropertyChanged(nameof(IsDataLoading));
            }
        }

        private string initErrorMessage;

        public string InitErrorMessage
        {
            get => initErrorMessage;

            set
            {
                if (value == initErrorMessage)
                {
                    return;
                }

                initErrorMessage = value;
                // Keeps IsInitError in step before InitErrorMessage itself is announced: a
                // non-empty message turns it on, and null or "" turns it off.
                IsInitError = !string.IsNullOrEmpty(value);

                OnPropertyChanged(nameof(InitErrorMessage));
            }
        }

        private bool isInitError;

        public bool IsInitError
        {
            get => isInitError;

            set
            {
                if (value == isInitError)
                {
                    return;
                }

                isInitError = value;
                OnPropertyChanged(nameof(IsInitError));
            }
        }

        /// <summary>
        /// Load calls this with a null filter inside a task started by Task.Factory.StartNew, so
        /// overrides may run off the calling thread.
        /// </summary>
        protected abstract void LoadData(MessageFilter filter = null);

        private bool collaborationSupport;
        public bool CollaborationSupport
        {
            get => collaborationSupport;

            set
            {
                if (value == collaborationSupport)
                {
                    return;
                }

                collaborationSupport = value;
                OnPropertyChanged(nameof(CollaborationSupport));
            }
        }

        /// <summary>
        /// One shared, already finished task is returned to every caller when the project is not
        /// managed, so no new task is created per call.
        /// </summary>
        static private Task completedTask = Task.FromResult(false);
        public Task Load()
        {
            Task loadTask = null;
            try
            {
                // An unmanaged project returns at once. The finally block below still runs and
                // sets IsDataLoading to false.
                if (!ProjectManagerService.CurrentProjectIsManaged)
                {
                    return completedTask;
                }
                // Set before the task starts, so the flag is already true when the caller gets the
                // task back.
                IsDataLoading = true;
                    return loadTask = Task.Factory.StartNew(() =>
                    {
                        try
                        {
                            LoadData(null);
                        }
                        finally
                        {
                            // Cleared in finally so an exception from LoadData still ends the
                            // loading state. That exception stays on the returned task.
                            IsDataLoading = false;
                        }
                    });
            }
            finally
            {
                // Runs when Load returns; the started task clears the flag itself when LoadData ends.
                if (loadTask == null)
                {
                    // loadTask is still null here if the project was unmanaged or StartNew threw,
                    // so the flag is reset here. Otherwise the task owns the reset.
                    IsDataLoading = false;
                }
            }
        }
    }
}
