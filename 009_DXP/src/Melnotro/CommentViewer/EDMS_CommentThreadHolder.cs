/*
 * Simple implementation of the comment thread holder interface: each getter returns its matching
 * settable property, so a caller fills ProjectUniqID, ThreadId and Data, and the host reads them
 * back through fixed dispatch IDs.
 */
namespace Melnotro.CommentViewer
{
    public class EDMS_CommentThreadHolder : DXP.IEDMS_CommentThreadHolder
    {
        public string ProjectUniqID { get; set; }
        
        public string ThreadId { get; set; }

        public string Data { get; set; }

        #region
        [System.Runtime.InteropServices.DispId(2284)]
        public string GetCommentThreadData()
        {
            return Data;
        }

        [System.Runtime.InteropServices.DispId(2283)]
        public string GetCommentThreadGUID()
        {
            return ThreadId;
        }

        [System.Runtime.InteropServices.DispId(2282)]
        public string GetManagedProjectGUID()
        {
            return ProjectUniqID;
        }
        #endregion
    }
}
