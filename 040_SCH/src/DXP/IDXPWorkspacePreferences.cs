/*
 * Reads and writes workspace preferences as getter and setter pairs: file-ownership switches and
 * warning levels for open and save, the releases temporary folder in expanded and unexpanded form
 * with its clean-up flag, plus read-only default document and template paths.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
namespace DXP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDXPWorkspacePreferences
{
    [DispId(388)]
    bool GetFileOwnership_Enabled();

    [DispId(389)]
    bool GetFileOwnership_EnabledOutputDirectory();

    /// <summary>
    /// Warning levels travel as raw ints and are hidden from IntelliSense in both directions, while
    /// the boolean switches stay visible.
    /// </summary>
    [DispId(390)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetFileOwnership_WarningLevelOpen();

    [DispId(391)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetFileOwnership_WarningLevelSave();

    [DispId(392)]
    void SetFileOwnership_Enabled(bool argValue);

    [DispId(393)]
    void SetFileOwnership_EnabledOutputDirectory(bool argValue);

    [DispId(394)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetFileOwnership_WarningLevelOpen(int argValue);

    [DispId(395)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetFileOwnership_WarningLevelSave(int argValue);

    [DispId(396)]
    string GetReleasesTemporaryFolder();

    /// <summary>
    /// Expanded and unexpanded folders are two separate calls, and nothing in this interface keeps
    /// them in step.
    /// </summary>
    [DispId(397)]
    string GetReleasesTemporaryFolderNotExpanded();

    [DispId(398)]
    bool GetReleasesTemporaryFolderCleanUp();

    [DispId(399)]
    void SetReleasesTemporaryFolder(string argValue);

    [DispId(400)]
    void SetReleasesTemporaryFolderNotExpanded(string argValue);

    [DispId(401)]
    void SetReleasesTemporaryFolderCleanUp(bool argValue);

    [DispId(2525)]
    string GetDefaultDocumentPath();

    [DispId(5864)]
    string GetTemplatePath();
}
