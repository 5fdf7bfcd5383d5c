/*
 * Notification classes for document, view, system and message events. Each one passes a fixed
 * category string and the caller's code to BaseNotification. Only DocumentNotification attaches a
 * payload, a DataForDocumentNotification built from whichever document and file name arguments its
 * constructor received.
 */
using System;

namespace DXP
{
    // =====================================================
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDispatch)]
    public class DocumentNotification : BaseNotification
    {
        /// <summary>
        /// The three constructors mirror the three DataForDocumentNotification constructors. The
        /// payload's document is null for the name-only form, and its name is empty for the
        /// document-only form.
        /// </summary>
        public DocumentNotification(Int32 argCode, IServerDocument argServerDocument)
            : base("melnotro.dxp.document", argCode, new DataForDocumentNotification(argServerDocument)) { }
        public DocumentNotification(Int32 argCode, String argFileName)
            : base("melnotro.dxp.document", argCode, new DataForDocumentNotification(argFileName)) { }
        public DocumentNotification(Int32 argCode, IServerDocument argServerDocument, String argOldFileName)
            : base("melnotro.dxp.document", argCode, new DataForDocumentNotification(argServerDocument, argOldFileName)) { }
    }
    // =====================================================
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDispatch)]
    public class ViewNotification : BaseNotification
    {
        /// <summary>
        /// Uses the base constructor without a payload, so only the code identifies the event; the
        /// system and message classes below work the same way.
        /// </summary>
        public ViewNotification(Int32 argCode)
            : base("melnotro.dxp.view", argCode) { }
    }
    // =====================================================
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDispatch)]
    public class SystemNotification : BaseNotification
    {
        public SystemNotification(Int32 argCode)
            : base("melnotro.dxp.system", argCode) { }
    }
    // =====================================================
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDispatch)]
    public class MessagesNotification : BaseNotification
    {
        public MessagesNotification(Int32 argCode)
            : base("melnotro.dxp.message", argCode) { }
    }
    // =====================================================
}
