/*
 * Collects version control actions for projects: adding a project or its folder to a repository
 * (including a NoUI variant that takes a collection of file names), checking out and committing,
 * dialogs that open or convert a managed project, repository registration, and adding or deleting
 * projects on a service. Results come back through out strings and IVcsDesignVault out arguments,
 * and many members also return a bool.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IEDesignData_VcsBasedProjectActions
    {
        [DispId(2487)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool AddProjectToVCS(object argVCSProject, object argDesignVault, string argProjectFileName, string argProjectVCSPath, string argComment);

        [DispId(2488)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void AddProjectFolderToVCS(object argVCSProject, object argDesignVault, string argProjectFileName, string argProjectVCSPath);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(2489)]
        void CheckOut(object argVcsDesignVault, string argProjectVCSPath, string argWorkingCopyDir, string argRelPath, int argRevisionId);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(2490)]
        void CommitProject(object argVCSProject, string argProject);

        /// <summary>
        /// Returns six values through out arguments: a design vault, plus the project name, working
        /// copy folder, repository path, managed project GUID and project type strings.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(2491)]
        bool OpenDialog(out IVcsDesignVault argVcsDesignVault, out string argProjectName, out string argWorkingCopyDir, out string argProjectRepositoryPath, out string argManagedProjectGUID, out string argProjectType);

        [DispId(2492)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool ConvertDialog(string argProjectName, out IVcsDesignVault argVcsDesignVault);

        [DispId(2493)]
        bool GetRepositoryForManagedProjectsPresent();

        [DispId(2494)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool AddVCSRepository(string argRepositoryName, string argRepositoryPath, string argManagedRepositoryGUID, string argWorkingCopyDir, int argProviderType, int argCreateKind, int argRepositoryType);

        /// <summary>
        /// The new project GUID and any error message come back through the two out strings, next
        /// to the bool result.
        /// </summary>
        [DispId(2495)]
        bool AddProjectToService(string argHRID, string argProjectType, string argManagedRepositoryGUID, string argDescription, string argRepositoryPath, out string argProjectGUID, out string argErrorMessage);

        /// <summary>
        /// Reports only through the out error string; there is no return value to check.
        /// </summary>
        [DispId(2496)]
        void DeleteProjectFromService(string argProjectGUID, out string argErrorMessage);

        /// <summary>
        /// Shares its signature with Internal_GetDesignVaultByName: both take a name and return an
        /// untyped object.
        /// </summary>
        [DispId(2512)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_FindDesignVaultByName(string argName);

        [DispId(2513)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetDesignVaultByName(string argName);

        /// <summary>
        /// Takes the files as an untyped argFileNames object, instead of the single project file
        /// name that AddProjectToVCS takes.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(2514)]
        bool AddProjectToVCSNoUI(object argVCSProject, object argDesignVault, object argFileNames, string argProject, string argProjectVCSPath, string argComment);

        /// <summary>
        /// Returns a bool with an explanation in the out message string, for the same vault,
        /// project and repository path arguments that AddProjectToVCSNoUI takes.
        /// </summary>
        [DispId(2852)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool CanAddProjectToVCS(object argDesignVault, string argProject, string argProjectVCSPath, out string argMessage);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(2853)]
        bool SelectRepositoryPath(object argDesignVault, ref string argProjectVCSPath);

        /// <summary>
        /// ConvertDialogEx and AddProjectToServiceEx replace the separate arguments of
        /// ConvertDialog and AddProjectToService with one by-reference parameter string that can
        /// carry values both ways.
        /// </summary>
        [DispId(2854)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool ConvertDialogEx(ref string argParameters, out IVcsDesignVault argVcsDesignVault);

        [DispId(2855)]
        bool AddProjectToServiceEx(ref string argParameters, out string argErrorMessage);
    }
}
