/*
 * Payload attached to document notifications. It holds a server document, a file name, or both,
 * and exposes them to COM callers through fixed DispIds.
 */
using System;
using System.ComponentModel;

namespace DXP
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDispatch)]
    public class DataForDocumentNotification : SupportService, IDataForDocumentNotification
    {
        /// <summary>
        /// Null when the object is built from a file name only.
        /// </summary>
        private IServerDocument serverDocument;
        private String          fileName;
        //=========================================
        public DataForDocumentNotification(IServerDocument argServerDocument)
        {
            serverDocument  = argServerDocument;
            // The document-only constructor leaves the name empty rather than null.
            fileName        = "";
        }
        /// <summary>
        /// Used when only a file name is known; the document stays null.
        /// </summary>
        public DataForDocumentNotification(String argFileName)
        {
            serverDocument  = null;
            fileName        = argFileName;
        }
        /// <summary>
        /// Carries both the document and the name given as argOldFileName, which GetFileName then
        /// returns.
        /// </summary>
        public DataForDocumentNotification(IServerDocument argServerDocument, String argOldFileName)
        {
            serverDocument  = argServerDocument;
            fileName        = argOldFileName;
        }
        //=========================================
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never), System.Runtime.InteropServices.DispId(735)]
        public System.Object Internal_GetServerDocument() { return this.GetServerDocumentImpl(); }
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never), System.Runtime.InteropServices.DispId(736)]
        public String GetFileName() { return this.fileName; }
        //==========================================
        public IServerDocument GetServerDocumentImpl() { return this.serverDocument; }
        //==========================================
        protected override Boolean SupportsServiceImpl(String argServiceName)
        {
            // Adds "DataForDocumentNotification" to the names accepted by the base SupportService
            // check.
            return base.SupportsServiceImpl(argServiceName) || (argServiceName == "DataForDocumentNotification");
        }
    }
}
