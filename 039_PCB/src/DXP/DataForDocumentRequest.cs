/*
 * Payload for document requests. It carries the server document plus an integer result that starts
 * at the value given on construction and can be overwritten by SetRequestResult, so whoever
 * receives the request can pass an answer back through the same object.
 */
using System;
using System.ComponentModel;

namespace DXP
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDispatch)]
    public class DataForDocumentRequest : SupportService, IDataForDocumentRequest
    {
        private IServerDocument serverDocument;
		/// <summary>
		/// Mutable answer slot. For example, if the object is created with 0 and a handler calls
		/// SetRequestResult(1), GetRequestResult then returns 1.
		/// </summary>
		private int requestResult;
        //=========================================
        public DataForDocumentRequest(IServerDocument argServerDocument, Int32 argInitialRequestResultargValue)
        {
            serverDocument = argServerDocument;
            requestResult  = argInitialRequestResultargValue;
        }
        //=========================================
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never), System.Runtime.InteropServices.DispId(742)]
        public System.Object Internal_GetServerDocument() { return GetServerDocumentImpl(); }
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never), System.Runtime.InteropServices.DispId(743)]
        public Int32 GetRequestResult() { return GetRequestResultImpl(); }
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never), System.Runtime.InteropServices.DispId(744)]
        public void SetRequestResult(Int32 argResult) { SetRequestResultImpl(argResult); }
        //==========================================
        protected virtual IServerDocument GetServerDocumentImpl() { return serverDocument; }
		protected virtual Int32 GetRequestResultImpl() { return requestResult; }
		/// <summary>
		/// Stores the value without checks; each set replaces the previous one, so the last writer
		/// wins.
		/// </summary>
		protected virtual void SetRequestResultImpl(Int32 argResult) { this.requestResult = argResult; }
        //==========================================
        protected override Boolean SupportsServiceImpl(String argServiceName)
        {
            // Adds "DataForDocumentRequest" to the names accepted by the base check.
            return base.SupportsServiceImpl(argServiceName) || (argServiceName == "DataForDocumentRequest");
        }
    }
}
