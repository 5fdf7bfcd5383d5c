/*
 * Presents one project's local assembly path for mapping and decides whether that path can be
 * used. ModelName and Folder write through to the wrapped ProjectData. UpdateResult checks the
 * path against assemblies in session and files on disk, sets ResultMessage and returns the value
 * stored in IsResolved. The user's choices IsUseExisting and IsRemoveConfirmed each re-run that
 * check when set, and setting the whole path clears the remove confirmation. Changes raise
 * PropertyChanged, which a parent view model listens to.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Plugin.Common;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Forms;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.UI
{
    public class ProjectMappingItemVM : INotifyPropertyChanged
    {
        #region Properties

        private ProjectData project;
        public ProjectData DataModel => project;

        public event PropertyChangedEventHandler PropertyChanged;

        // Getter/Setter from/to this.project

        public string Name => project.Name;
        public string Id => project.ID;

        /// <summary>
        /// Changing the name or the folder also changes the combined path, so both setters notify
        /// ModelPathName as well.
        /// </summary>
        public string ModelName
        {
            get => project.ModelName;
            private set
            {
                project.ModelName = value;
                RaisePropertyChanged();
                RaisePropertyChanged(nameof(ModelPathName));
            }
        }

        public string Folder
        {
            get => project.LocalFolder;
            private set
            {
                project.LocalFolder = value;
                RaisePropertyChanged();
                RaisePropertyChanged(nameof(ModelPathName));
            }
        }

        /// <summary>
        /// Null parts count as empty. For example, folder C:\p and name a.asm combine to
        /// C:\p\a.asm, and the setter splits that path back into the same two parts.
        /// </summary>
        public string ModelPathName
        {
            get
            {
                var folder = Folder ?? "";
                var name = ModelName ?? "";
                return Path.Combine(folder, name);
            }
            set
            {
                Folder = string.IsNullOrEmpty(value) ? "" : Path.GetDirectoryName(value);
                ModelName = string.IsNullOrEmpty(value) ? "" : Path.GetFileName(value);

                // A removal confirmed for an earlier path must not carry over to a new one.
                // Clearing it also re-runs UpdateResult for the new path.
                IsRemoveConfirmed = false;
            }
        }

        // Result-related state

        private bool isResolved;
        public bool IsResolved
        {
            get => isResolved;
            set
            {
                // Notifies only on an actual change, unlike the other setters, which notify on
                // every set.
                if (isResolved != value)
                {
                    isResolved = value;
                    RaisePropertyChanged();
                }
            }
        }

        private bool isFileExistInFolder;
        public bool IsFileExistInFolder
        {
            get => isFileExistInFolder;
            set
            {
                isFileExistInFolder = value;
                RaisePropertyChanged();
            }
        }

        private bool isUseExisting;
        public bool IsUseExisting
        {
            get => isUseExisting;
            set
            {
                isUseExisting = value;
                RaisePropertyChanged();
                IsResolved = UpdateResult();
            }
        }
        /// <summary>
        /// The two options exclude each other: each is offered only when a file with that name
        /// exists and the other option is not chosen.
        /// </summary>
        public bool IsUseExistingEnabled => IsFileExistInFolder && !IsRemoveConfirmed;

        private bool isRemoveConfirmed;
        public bool IsRemoveConfirmed
        {
            get => isRemoveConfirmed;
            set
            {
                isRemoveConfirmed = value;
                RaisePropertyChanged();
                IsResolved = UpdateResult();
            }
        }
        public bool IsRemoveConfirmedEnabled => IsFileExistInFolder && !IsUseExisting;

        private string resultMessage;
        public string ResultMessage
        {
            get => resultMessage;
            set
            {
                resultMessage = value;
                RaisePropertyChanged();
            }
        }

        private bool isRootProject;
        public bool IsRootProject
        {
            get => isRootProject;
            set
            {
                isRootProject = value;
                RaisePropertyChanged();
            }
        }

        #endregion

        #region Methods
        public ProjectMappingItemVM(ProjectData datamodel)
        {
            project = datamodel;

            // An empty name is replaced by a default built from the project name before the first
            // check, so a new item starts with a usable file name.
            if (string.IsNullOrEmpty(ModelName)) {
                ModelName = DefaultModelFileName;
            }

            IsResolved = UpdateResult();
        }

        bool UpdateResult()
        {
            if (string.IsNullOrEmpty(ModelName))
            {
                ResultMessage = "Local path underfined";
                return false;
            }

            if (string.IsNullOrEmpty(Folder))
            {
                ResultMessage = "Local path underfined";
                return false;
            }

            CreoApp.CreoHost.ProAssembly assembly = CreoApp.CreoHost.CreoHostingService.GetAssembly(ModelName);
            // The name counts as taken when GetAssembly finds an assembly by that name, or when
            // the file check finds it in Folder.
            IsFileExistInFolder = assembly != null || CreoApp.CreoHost.ProFileManagement.IsAssemblyFileExist(ModelName, Folder);

            // When the name is taken, the item resolves only if the user chose to use the existing
            // assembly or confirmed removing it. Without a conflict it resolves at once.
            if (IsFileExistInFolder)
            {
                if (IsUseExisting)
                {
                    ResultMessage = "Use existing assembly with same name";
                    return true;
                }
                else if (IsRemoveConfirmed)
                {
                    ResultMessage = "Ok";
                    return true;
                }

                ResultMessage = "Assembly with same name already exist. Confirm removing.";
                return false;
            }
            else
            {
                ResultMessage = "Ok";
                return true;
            }
        }

        public void ChangeProjectAssemblyPath()
        {
            // Default path and file name

            var nameDir = string.IsNullOrEmpty(Folder) ? CreoApp.CreoHost.ProFileManagement.CurrentWorkingFolder : Folder;
            // Without a folder the dialog opens in the current working folder. Without a name it
            // suggests DefaultModelName, without the .asm extension.
            var nameFile = string.IsNullOrEmpty(ModelName) ? this.DefaultModelName : ModelName;

            // File dialog

            var dialogParams = new CreoApp.CreoHost.ProFileManagement.DialogParams
            {
                DialogLabel = "Save as",
                PreSelFilename = nameFile,
                DefaultPath = nameDir,
                FileTypes = new CreoApp.CreoHost.ProModel.MdlfileType[] { CreoApp.CreoHost.ProModel.MdlfileType.MDLFILE_ASSEMBLY },
            };

            // A cancel or any other non-Ok result leaves the folder, name and result unchanged.
            if (CreoApp.CreoHost.ProFileManagement.SaveModelFileTypeDialogShow(dialogParams) != CreoApp.CreoHost.ProFileManagement.DialogResult.Ok)
            {
                return;
            }

            // Update results

            var dialogFile = dialogParams.SelectedFile;

            Folder = Path.GetDirectoryName(dialogFile);

            var dialogName = Path.GetFileName(dialogFile);
            // The version part is cut from the chosen file name before it is stored. Unlike the
            // ModelPathName setter, this path keeps an earlier remove confirmation.
            ModelName = CreoApp.CreoHost.ProFileManagement.CutFileVersion(dialogName);

            IsResolved = UpdateResult();
        }

        /// <summary>
        /// Every character other than a word character or hyphen becomes an underscore, so "Main
        /// Board 2.1" gives Main_Board_2_1 and the file name Main_Board_2_1.asm. A null Name makes
        /// Regex.Replace throw ArgumentNullException.
        /// </summary>
        public string DefaultModelName => (new Regex("[^\\w-]")).Replace(Name, "_");
        public string DefaultModelFileName => DefaultModelName + ".asm";

        private void RaisePropertyChanged([CallerMemberName] string propertyName = null)
            => this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        #endregion
    }
}
