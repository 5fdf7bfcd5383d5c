/*
 * Reads and writes workspace preferences: the file-ownership switches and warning levels, and the
 * releases temporary folder in expanded and not-expanded forms with a cleanup flag. The getters
 * use DispIds 388–391 and 396–398, and the setters use 392–395 and 399–401, in the same field
 * order.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP
{
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[System.Runtime.InteropServices.GuidAttribute("00020400-0000-0000-C000-000000000046")]
	public interface IDXPWorkspacePreferences
    {
		[DispId(388)]
		bool GetFileOwnership_Enabled();
		[DispId(389)]
		bool GetFileOwnership_EnabledOutputDirectory();
        /// <summary>
        /// The warning levels are plain ints. Their getters are hidden from IntelliSense and carry
        /// the Internal_ prefix, while the matching setters are hidden but not prefixed.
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

		/// <summary>
		/// This id stands apart at 2525, outside both the file-ownership and the releases blocks.
		/// </summary>
		[DispId(2525)]
		string GetDefaultDocumentPath();
	}
}
