/*
 * Gives project-level access to documents and settings. The logical document, generated document
 * and owned project lists are each read through a count method and an index method. Source
 * documents are added and removed by file name, and the VCS project is read and set as a plain
 * object. The hidden Internal_ members return untyped objects that the caller has to cast.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.GuidAttribute("00020400-0000-0000-C000-000000000046")]
    public interface IDXPProject
    {
        /// <summary>
        /// This count goes with Internal_DM_LogicalDocuments below, and the same count-then-index
        /// pattern repeats for owned projects and generated documents.
        /// </summary>
        [DispId(354)]
        int DM_LogicalDocumentCount();
        [DispId(355)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_DM_LogicalDocuments(int argIndex);
        [DispId(356)]
        string DM_ProjectFullPath();
        [DispId(357)]
        string DM_ProjectFileName();
        [DispId(358)]
        object DM_GetVCSProject();
        [DispId(359)]
        void DM_SetVCSProject(object argValue);
        [DispId(360)]
        int DM_OwnedProjectCount();
        [DispId(361)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_DM_OwnedProjects(int argIndex);
        [DispId(362)]
        int DM_GeneratedDocumentCount();
        [DispId(363)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_DM_GeneratedDocuments(int argIndex);
        [DispId(364)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_DM_GetDocumentFromPath(string argDocumentPath);
        [DispId(365)]
        void DM_AddControlPanel(string argFileName);
        [DispId(366)]
        void DM_AddSourceDocument(string argFileName);
        [DispId(367)]
        void DM_RemoveSourceDocument(string argFileName);
        [DispId(368)]
        void DM_RefreshInWorkspaceForm();
        [DispId(369)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_DM_OptionsStorage();
        /// <summary>
        /// Late-bound calls are resolved by these numbers, so 370, 371, 2256 and 2524 must keep
        /// their values even though the last two break the running sequence.
        /// </summary>
        [DispId(370)] string DM_GetOutputPath();
		[DispId(371)] void DM_AddGeneratedDocument(string argFileName);
        [DispId(2256)] string DM_ManagedProjectGUID();
        [DispId(2524)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_DM_GetDocumentByDocumentId(string argDocumentId);
    }
}
