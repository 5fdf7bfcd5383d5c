/*
 * Request notification whose payload is a DataForDocumentRequest; the payload constructor takes
 * the document first and the initial result second.
 */
namespace DXP
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDispatch)]
    public class DocumentRequest : BaseNotification
    {
        public DocumentRequest(int argCode, int argInitialResult, IServerDocument argServerDoc)
            : base("melnotro.dxp.documentRequest", argCode, new DataForDocumentRequest(argServerDoc, argInitialResult)) { }
    }
}
