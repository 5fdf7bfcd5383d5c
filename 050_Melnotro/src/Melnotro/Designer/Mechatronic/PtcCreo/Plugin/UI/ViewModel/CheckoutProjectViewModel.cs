/*
 * Holds the state of the checkout dialog: it proposes an assembly name from the project, shows the
 * folder the assembly will go to and the shared downloads folder, and validates the name whenever
 * it changes. Validation writes its outcome to ErrorMessage and IsCheckoutEnabled, and each setter
 * raises PropertyChanged only when the value really changes. The Windchill server and workspace
 * are read once in the constructor and reused by every later validation.
 */
using System.IO;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Plugin.Common;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Properties;
using Melnotro.Designer.Mechatronic.UI2.ViewModels;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.UI.ViewModel
{
    public class CheckoutProjectViewModel : ViewModelBase
    {
        private string assemblyName;
        private string projectWorkingFolder;
        private string commonDownloadsFolder;
        private bool isCheckoutEnabled;
        private string errorMessage;
        /// <summary>
        /// Captured at construction; an empty server name means no Windchill server is active, and
        /// then the workspace stays null.
        /// </summary>
        private readonly bool isActiveWHServer;
        private readonly string activeWHServer;
        private readonly string activeWHWorksapce;

        public string AssemblyName
        {
            get => assemblyName;
            set
            {
                if (assemblyName != value)
                {
                    assemblyName = value;
                    OnPropertyChanged(nameof(AssemblyName));
                    // Every name change revalidates, which also updates ErrorMessage.
                    IsCheckoutEnabled = IsAssemblyNameValid();
                }
            }
        }
        /// <summary>
        /// Plain property without change notification; it holds either the workspace header text or
        /// the working-directory header text.
        /// </summary>
        public string WorkingFolderLabel { get; set; }

        public string ProjectWorkingFolder
        {
            get => projectWorkingFolder;
            set
            {
                if (projectWorkingFolder != value)
                {
                    projectWorkingFolder = value;
                    OnPropertyChanged(nameof(ProjectWorkingFolder));
                }
            }
        }

        public string CommonDownloadsFolder
        {
            get => commonDownloadsFolder; set
            {
                if (commonDownloadsFolder != value)
                {
                    commonDownloadsFolder = value;
                    OnPropertyChanged(nameof(CommonDownloadsFolder));
                }
            }
        }
        public string ErrorMessage
        {
            get => errorMessage; set
            {
                if (errorMessage != value)
                {
                    errorMessage = value;
                    OnPropertyChanged(nameof(ErrorMessage));
                }
            }
        }

        public bool IsCheckoutEnabled
        {
            get => isCheckoutEnabled;
            set
            {
                if (isCheckoutEnabled != value)
                {
                    isCheckoutEnabled = value;
                    OnPropertyChanged(nameof(IsCheckoutEnabled));
                }
            }
        }

        public CheckoutProjectViewModel(ProjectData project, PartsLibrary partsLibrary, IHostingEnvironmentService hostingEnvironmentService)
        {
            // The Windchill fields must be set before AssemblyName is assigned below, because that
            // assignment runs IsAssemblyNameValid, which reads them.
            this.activeWHServer = CreoApp.CreoHost.ProFileManagement.ActiveWindchillServer;
            this.isActiveWHServer = !string.IsNullOrEmpty(activeWHServer);
            this.activeWHWorksapce = isActiveWHServer ? CreoApp.CreoHost.ProFileManagement.WindchillServerWorkspaceGet(activeWHServer) : null;
            // Uses the project's model name when present, otherwise the project name with invalid
            // characters replaced.
            var fileName = !string.IsNullOrEmpty(project.ModelName) ? project.ModelName : McadProjectUtils.ReplaceInvalidProjectNameChars(project.Name, hostingEnvironmentService);
            AssemblyName = fileName;
            WorkingFolderLabel = isActiveWHServer ? LocalizedStrings.WorkspaceHeader : LocalizedStrings.WorkingDirectoryHeader;
            // With a Windchill server the shown folder is the server and workspace joined as a
            // path, otherwise Creo's current working folder.
            ProjectWorkingFolder = isActiveWHServer ? Path.Combine(activeWHServer, activeWHWorksapce) : CreoApp.CreoHost.ProFileManagement.CurrentWorkingFolder;
            CommonDownloadsFolder = partsLibrary.GetDownloadedModelsFolder(project.RepositoryID);
            // The AssemblyName setter skips validation when the new name equals the previous null
            // value, so this call makes sure the checkout flag is computed at least once.
            IsCheckoutEnabled = IsAssemblyNameValid();
        }

        /// <summary>
        /// Checks run in order and the first failure wins, leaving its message in ErrorMessage: an
        /// empty name, more than 31 characters (32 fails, 31 passes), an assembly already in
        /// session, a name already in the Windchill workspace, and then a file in the working
        /// folder.
        /// </summary>
        public bool IsAssemblyNameValid()
        {
            if(string.IsNullOrEmpty(AssemblyName))
            {
                ErrorMessage = "Assembly name shoudn't be empty";
                return false;
            }

            if (AssemblyName.Length > 31)
            {
                ErrorMessage = "Assembly name is too long";
                return false;
            }

            if (CreoApp.CreoHost.CreoHostingService.GetAssembly(AssemblyName) != null)
            {
                ErrorMessage = "Assembly with same name already exist in session! Please choose another name or clear session";
                return false;
            }
            var fileName = AssemblyName + ".asm";
            // A non-empty alias means the server workspace already knows a model with this name;
            // without an active server this check is skipped.
            var alias = isActiveWHServer ? CreoApp.CreoHost.ProFileManagement.WindchillModelNameToAliasedURL(activeWHServer, fileName) : null;
            if (!string.IsNullOrEmpty(alias))
            {
                ErrorMessage = "Assembly with same name already exist in current workspace! Please choose another name or change workspace.";
                return false;
            }
            // This check uses Creo's current working folder even when a Windchill workspace is
            // active.
            if (CreoApp.CreoHost.ProFileManagement.IsAssemblyFileExist(fileName, CreoApp.CreoHost.ProFileManagement.CurrentWorkingFolder))
            {
                ErrorMessage = "Assembly with same name already exist in project working folder! Please choose another name or change working folder.";
                return false;
            }
            // Success clears any earlier message.
            ErrorMessage = string.Empty;
            return true;
        }
    }
}
