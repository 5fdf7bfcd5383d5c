/*
 * Exposes a configuration's vault links as a dispatch interface that extends IConfiguration. The
 * current-revision and release-item GUIDs are set and read as strings, a variant name is stored,
 * and output job documents are kept as an indexed list of file paths.
 */
using System.Runtime.InteropServices;
using System;
using System.ComponentModel;

namespace EDP
{
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-c000-000000000046")]
    public interface IVaultConfiguration : IConfiguration
    {
        [DispId(500316)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_DM_CurrentRevision();

        [DispId(500317)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_DM_ReleaseItem();

        [DispId(500318)]
        string DM_Variant();

        [DispId(513885)]
        void DM_SetCurrentRevisionGUID(string argValue);

        [DispId(513886)]
        void DM_SetReleaseItemGUID(string argValue);

        [DispId(513887)]
        void DM_SetVariant(string argValue);

        /// <summary>
        /// Read this count before indexing DM_OutputJobDocumentFilePath; the interface itself does
        /// no range check on argIndex.
        /// </summary>
        [DispId(520216)]
        int DM_OutputJobDocumentCount();

        [DispId(520217)]
        string DM_OutputJobDocumentFilePath(int argIndex);

        [DispId(520218)]
        void DM_AddOutputJobDocument(string argPath);

        [DispId(520659)]
        string DM_GetCurrentRevisionGUID();

        [DispId(520660)]
        string DM_GetReleaseItemGUID();
    }
}
