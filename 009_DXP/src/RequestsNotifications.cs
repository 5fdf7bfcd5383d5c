/*
 * Builds the notification and request objects sent to the host. Each one is a BaseNotification
 * made from a category string, an integer code and an optional data object. Document, drag-drop
 * and document-request notifications wrap their payload in a small SupportService data class with
 * dispatch getters. View, system and message notifications carry no data. The request data also
 * holds a mutable result, so a handler can change it and the sender can read the outcome
 * afterwards.
 */
namespace DXP
{
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class DataForDocumentNotification : SupportService, IDataForDocumentNotification
    {
        private IServerDocument serverDocument;
        private string fileName;

        public DataForDocumentNotification(IServerDocument argServerDocument)
        {
            this.serverDocument = argServerDocument;
            // Built from a document alone, the file name is the empty string.
            this.fileName = "";
        }

        public DataForDocumentNotification(string argFileName)
        {
            // Built from a file name alone, there is no document, and Internal_GetServerDocument
            // returns null.
            this.serverDocument = null;
            this.fileName = argFileName;
        }

        public DataForDocumentNotification(IServerDocument argServerDocument, string argOldFileName)
        {
            this.serverDocument = argServerDocument;
            // With both arguments, the name passed as the old file name is the one GetFileName
            // reports.
            this.fileName = argOldFileName;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(0x2df)]
        public object Internal_GetServerDocument()
        {
            // Returned as object for the dispatch interface; typed callers use
            // GetServerDocumentImpl.
            return this.GetServerDocumentImpl();
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(0x2e0)]
        public string GetFileName()
        {
            return this.fileName;
        }

        public IServerDocument GetServerDocumentImpl()
        {
            return this.serverDocument;
        }

        protected override bool SupportsServiceImpl(string argServiceName)
        {
            return (base.SupportsServiceImpl(argServiceName) || (argServiceName == "DataForDocumentNotification"));
        }
    }

    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class DocumentNotification : BaseNotification
    {
        /// <summary>
        /// The three constructors differ only in which DataForDocumentNotification constructor
        /// builds the payload; the category and the code pass through unchanged.
        /// </summary>
        public DocumentNotification(int argCode, IServerDocument argServerDocument) : base("melnotro.dxp.document", argCode, new DataForDocumentNotification(argServerDocument))
        {
        }

        public DocumentNotification(int argCode, string argFileName) : base("melnotro.dxp.document", argCode, new DataForDocumentNotification(argFileName))
        {
        }

        public DocumentNotification(int argCode, IServerDocument argServerDocument, string argOldFileName) : base("melnotro.dxp.document", argCode, new DataForDocumentNotification(argServerDocument, argOldFileName))
        {
        }
    }

    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class ViewNotification : BaseNotification
    {
        /// <summary>
        /// Carries no data object, so the category and the code alone describe the event, as with
        /// SystemNotification and MessagesNotification.
        /// </summary>
        public ViewNotification(int argCode) : base("melnotro.dxp.view", argCode, null)
        {
        }
    }

    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class SystemNotification : BaseNotification
    {
        public SystemNotification(int argCode) : base("melnotro.dxp.system", argCode, null)
        {
        }
    }

    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class MessagesNotification : BaseNotification
    {
        public MessagesNotification(int argCode) : base("melnotro.dxp.message", argCode, null)
        {
        }
    }

    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class DataForDragDropNotification : SupportService, IDataForDragDropNotification
    {
        private IDragDropObject dragDropObject;

        public DataForDragDropNotification(IDragDropObject argDragDropObject)
        {
            this.dragDropObject = argDragDropObject;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(0x2e3)]
        public object Internal_GetDragDropObject()
        {
            return this.GetDragDropObject();
        }

        /// <summary>
        /// Virtual so a subclass can supply the object another way; Internal_GetDragDropObject
        /// returns it untyped for dispatch.
        /// </summary>
        protected virtual IDragDropObject GetDragDropObject()
        {
            return this.dragDropObject;
        }

        protected override bool SupportsServiceImpl(string argServiceName)
        {
            return (base.SupportsServiceImpl(argServiceName) || (argServiceName == "DataForDragDropNotification"));
        }
    }

    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class DragDropNotification : BaseNotification
    {
        /// <summary>
        /// The drag-drop object is wrapped in DataForDragDropNotification, as document
        /// notifications are wrapped.
        /// </summary>
        public DragDropNotification(int argCode, IDragDropObject argDragDropObject) : base("melnotro.dxp.dragdrop", argCode, new DataForDragDropNotification(argDragDropObject))
        {
        }
    }

    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class DataForDocumentRequest : SupportService, IDataForDocumentRequest
    {
        private IServerDocument serverDocument;
        /// <summary>
        /// Starts at the value given by the creator and changes only through SetRequestResult, so
        /// it holds the last result written by whoever handled the request.
        /// </summary>
        private int requestResult;

        public DataForDocumentRequest(IServerDocument argServerDocument, int argInitialRequestResultargValue)
        {
            this.serverDocument = argServerDocument;
            // Stored as given; GetRequestResult returns this value until someone calls
            // SetRequestResult.
            this.requestResult = argInitialRequestResultargValue;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(0x2e6)]
        public object Internal_GetServerDocument()
        {
            return this.GetServerDocumentImpl();
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(0x2e7)]
        public int GetRequestResult()
        {
            return this.GetRequestResultImpl();
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(0x2e8)]
        public void SetRequestResult(int argResult)
        {
            this.SetRequestResultImpl(argResult);
        }

        protected virtual IServerDocument GetServerDocumentImpl()
        {
            return this.serverDocument;
        }

        protected virtual int GetRequestResultImpl()
        {
            return this.requestResult;
        }

        protected virtual void SetRequestResultImpl(int argResult)
        {
            // Overwrites without checks; the most recent write wins when several handlers set a
            // result.
            this.requestResult = argResult;
        }

        protected override bool SupportsServiceImpl(string argServiceName)
        {
            return (base.SupportsServiceImpl(argServiceName) || (argServiceName == "DataForDocumentRequest"));
        }
    }

    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class DocumentRequest : BaseNotification
    {
        /// <summary>
        /// The initial result comes before the document here, but DataForDocumentRequest takes the
        /// document first; for example, DocumentRequest(code, 0, doc) builds data that holds doc
        /// with a result of 0.
        /// </summary>
        public DocumentRequest(int argCode, int argInitialResult, IServerDocument argServerDoc) : base("melnotro.dxp.documentRequest", argCode, new DataForDocumentRequest(argServerDoc, argInitialResult))
        {
        }
    }
}
