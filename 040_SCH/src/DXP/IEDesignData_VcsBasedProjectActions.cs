/*
 * Declares the late-bound COM interface for project actions against a version-control system and a
 * managed project service. Every bool result is marshaled as a VARIANT_BOOL. The dialog-style
 * methods hand back an IVcsDesignVault together with the project name, working copy directory,
 * repository path, managed project GUID and project type, all through out parameters. Design
 * vaults and VCS projects travel as IDispatch objects, and the two Internal_ lookups by name
 * return one as a bare IDispatch that the caller must cast.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP;

[ComImport]
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IEDesignData_VcsBasedProjectActions
{
	[DispId(2487)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	[return: MarshalAs(UnmanagedType.VariantBool)]
	bool AddProjectToVCS([MarshalAs(UnmanagedType.IDispatch)] [In] object argVCSProject, [MarshalAs(UnmanagedType.IDispatch)] [In] object argDesignVault, [MarshalAs(UnmanagedType.BStr)] [In] string argProjectFileName, [MarshalAs(UnmanagedType.BStr)] [In] string argProjectVCSPath, [MarshalAs(UnmanagedType.BStr)] [In] string argComment);

	[DispId(2488)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	void AddProjectFolderToVCS([MarshalAs(UnmanagedType.IDispatch)] [In] object argVCSProject, [MarshalAs(UnmanagedType.IDispatch)] [In] object argDesignVault, [MarshalAs(UnmanagedType.BStr)] [In] string argProjectFileName, [MarshalAs(UnmanagedType.BStr)] [In] string argProjectVCSPath);

	/// <summary>
	/// argRevisionId is a 32-bit integer, and the vault object and four strings are input only.
	/// Because nothing is returned, a failure cannot be read from a return value; an error HRESULT
	/// from the host arrives as a COMException.
	/// </summary>
	[DispId(2489)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	void CheckOut([MarshalAs(UnmanagedType.IDispatch)] [In] object argVcsDesignVault, [MarshalAs(UnmanagedType.BStr)] [In] string argProjectVCSPath, [MarshalAs(UnmanagedType.BStr)] [In] string argWorkingCopyDir, [MarshalAs(UnmanagedType.BStr)] [In] string argRelPath, [MarshalAs(UnmanagedType.I4)] [In] int argRevisionId);

	[DispId(2490)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	void CommitProject([MarshalAs(UnmanagedType.IDispatch)] [In] object argVCSProject, [MarshalAs(UnmanagedType.BStr)] [In] string argProject);

	/// <summary>
	/// The bool return is the only success signal. The six out values are assigned by the callee
	/// and are never read from the caller's variables.
	/// </summary>
	[DispId(2491)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	[return: MarshalAs(UnmanagedType.VariantBool)]
	bool OpenDialog([MarshalAs(UnmanagedType.Interface)] [Out] out IVcsDesignVault argVcsDesignVault, [MarshalAs(UnmanagedType.BStr)] [Out] out string argProjectName, [MarshalAs(UnmanagedType.BStr)] [Out] out string argWorkingCopyDir, [MarshalAs(UnmanagedType.BStr)] [Out] out string argProjectRepositoryPath, [MarshalAs(UnmanagedType.BStr)] [Out] out string argManagedProjectGUID, [MarshalAs(UnmanagedType.BStr)] [Out] out string argProjectType);

	/// <summary>
	/// Takes a project name in and returns the chosen IVcsDesignVault through an out parameter.
	/// </summary>
	[DispId(2492)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	[return: MarshalAs(UnmanagedType.VariantBool)]
	bool ConvertDialog([MarshalAs(UnmanagedType.BStr)] [In] string argProjectName, [MarshalAs(UnmanagedType.Interface)] [Out] out IVcsDesignVault argVcsDesignVault);

	[DispId(2493)]
	[return: MarshalAs(UnmanagedType.VariantBool)]
	bool GetRepositoryForManagedProjectsPresent();

	/// <summary>
	/// argProviderType, argCreateKind and argRepositoryType are plain 32-bit integers with no enum
	/// type here, so callers must pass the host's numeric codes directly.
	/// </summary>
	[DispId(2494)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	[return: MarshalAs(UnmanagedType.VariantBool)]
	bool AddVCSRepository([MarshalAs(UnmanagedType.BStr)] [In] string argRepositoryName, [MarshalAs(UnmanagedType.BStr)] [In] string argRepositoryPath, [MarshalAs(UnmanagedType.BStr)] [In] string argManagedRepositoryGUID, [MarshalAs(UnmanagedType.BStr)] [In] string argWorkingCopyDir, [MarshalAs(UnmanagedType.I4)] [In] int argProviderType, [MarshalAs(UnmanagedType.I4)] [In] int argCreateKind, [MarshalAs(UnmanagedType.I4)] [In] int argRepositoryType);

	/// <summary>
	/// Takes five BSTR inputs. The new project GUID and an error message both come back as out
	/// strings beside the bool.
	/// </summary>
	[DispId(2495)]
	[return: MarshalAs(UnmanagedType.VariantBool)]
	bool AddProjectToService([MarshalAs(UnmanagedType.BStr)] [In] string argHRID, [MarshalAs(UnmanagedType.BStr)] [In] string argProjectType, [MarshalAs(UnmanagedType.BStr)] [In] string argManagedRepositoryGUID, [MarshalAs(UnmanagedType.BStr)] [In] string argDescription, [MarshalAs(UnmanagedType.BStr)] [In] string argRepositoryPath, [MarshalAs(UnmanagedType.BStr)] [Out] out string argProjectGUID, [MarshalAs(UnmanagedType.BStr)] [Out] out string argErrorMessage);

	/// <summary>
	/// Returns nothing, so apart from a COM error, argErrorMessage is the only way the callee can
	/// report a problem.
	/// </summary>
	[DispId(2496)]
	void DeleteProjectFromService([MarshalAs(UnmanagedType.BStr)] [In] string argProjectGUID, [MarshalAs(UnmanagedType.BStr)] [Out] out string argErrorMessage);

	[DispId(2512)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	[return: MarshalAs(UnmanagedType.IDispatch)]
	object Internal_FindDesignVaultByName([MarshalAs(UnmanagedType.BStr)] [In] string argName);

	[DispId(2513)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	[return: MarshalAs(UnmanagedType.IDispatch)]
	object Internal_GetDesignVaultByName([MarshalAs(UnmanagedType.BStr)] [In] string argName);

	/// <summary>
	/// Differs from AddProjectToVCS by taking the file names as an IDispatch collection and the
	/// project as argProject. The VCS path and comment strings are kept.
	/// </summary>
	[DispId(2514)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	[return: MarshalAs(UnmanagedType.VariantBool)]
	bool AddProjectToVCSNoUI([MarshalAs(UnmanagedType.IDispatch)] [In] object argVCSProject, [MarshalAs(UnmanagedType.IDispatch)] [In] object argDesignVault, [MarshalAs(UnmanagedType.IDispatch)] [In] object argFileNames, [MarshalAs(UnmanagedType.BStr)] [In] string argProject, [MarshalAs(UnmanagedType.BStr)] [In] string argProjectVCSPath, [MarshalAs(UnmanagedType.BStr)] [In] string argComment);

	/// <summary>
	/// argMessage is out only, so text can come back beside the bool, but nothing is sent in
	/// through it.
	/// </summary>
	[DispId(2852)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	[return: MarshalAs(UnmanagedType.VariantBool)]
	bool CanAddProjectToVCS([MarshalAs(UnmanagedType.IDispatch)] [In] object argDesignVault, [MarshalAs(UnmanagedType.BStr)] [In] string argProject, [MarshalAs(UnmanagedType.BStr)] [In] string argProjectVCSPath, [Out] [MarshalAs(UnmanagedType.BStr)] out string argMessage);

	/// <summary>
	/// argProjectVCSPath is [In, Out] ref, so the current path is sent and the callee may replace
	/// it in the same variable.
	/// </summary>
	[DispId(2853)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	[return: MarshalAs(UnmanagedType.VariantBool)]
	bool SelectRepositoryPath([MarshalAs(UnmanagedType.IDispatch)] [In] object argDesignVault, [MarshalAs(UnmanagedType.BStr)] [In, Out] ref string argProjectVCSPath);

	/// <summary>
	/// Replaces ConvertDialog's name input with a ref parameter string that is both sent and
	/// returned, and keeps the out IVcsDesignVault.
	/// </summary>
	[DispId(2854)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	[return: MarshalAs(UnmanagedType.VariantBool)]
	bool ConvertDialogEx([MarshalAs(UnmanagedType.BStr)] [In, Out] ref string argParameters, [MarshalAs(UnmanagedType.Interface)] [Out] out IVcsDesignVault argVcsDesignVault);

	/// <summary>
	/// Folds AddProjectToService's separate inputs and its GUID output into one ref parameter
	/// string. Only the error message remains a separate out parameter.
	/// </summary>
	[DispId(2855)]
	[return: MarshalAs(UnmanagedType.VariantBool)]
	bool AddProjectToServiceEx([MarshalAs(UnmanagedType.BStr)] [In, Out] ref string argParameters, [MarshalAs(UnmanagedType.BStr)] [Out] out string argErrorMessage);

	/// <summary>
	/// Has the same six out parameters as OpenDialog, under DispId 4169.
	/// </summary>
	[DispId(4169)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	[return: MarshalAs(UnmanagedType.VariantBool)]
	bool LinkDialog([MarshalAs(UnmanagedType.Interface)] [Out] out IVcsDesignVault argVcsDesignVault, [MarshalAs(UnmanagedType.BStr)] [Out] out string argProjectName, [MarshalAs(UnmanagedType.BStr)] [Out] out string argWorkingCopyDir, [MarshalAs(UnmanagedType.BStr)] [Out] out string argProjectRepositoryPath, [MarshalAs(UnmanagedType.BStr)] [Out] out string argManagedProjectGUID, [MarshalAs(UnmanagedType.BStr)] [Out] out string argProjectType);

	/// <summary>
	/// Takes a source project IDispatch in and returns OpenDialog's six outputs plus an IInterfaces
	/// of project parameters.
	/// </summary>
	[DispId(5412)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	[return: MarshalAs(UnmanagedType.VariantBool)]
	bool CloneDialog([MarshalAs(UnmanagedType.IDispatch)] [In] object argSourceProject, [MarshalAs(UnmanagedType.Interface)] [Out] out IVcsDesignVault argVcsDesignVault, [MarshalAs(UnmanagedType.BStr)] [Out] out string argProjectName, [MarshalAs(UnmanagedType.BStr)] [Out] out string argWorkingCopyDir, [MarshalAs(UnmanagedType.BStr)] [Out] out string argProjectRepositoryPath, [MarshalAs(UnmanagedType.BStr)] [Out] out string argManagedProjectGUID, [MarshalAs(UnmanagedType.BStr)] [Out] out string argProjectType, [MarshalAs(UnmanagedType.Interface)] [Out] out IInterfaces argProjectParameters);
}
