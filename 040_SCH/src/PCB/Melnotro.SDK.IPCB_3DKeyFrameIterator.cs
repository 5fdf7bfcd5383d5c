using EDP;
using DXP;

namespace PCB
{
    /// <summary>
    /// The IPCB_3DKeyFrameIterator interface represents a 3D key frame
    /// iterator for 3DPCBMovie.
    ///
    /// </summary>
    public static class IPCB_3DKeyFrameIteratorHelper
    {
        /// <summary>
        /// Returns the current IPCB_3DKeyFrame object
        /// </summary>
        public static IPCB_3DKeyFrame GetCurrent(this IPCB_3DKeyFrameIterator pcb_3dkeyframeiteratorIntf)
        {
            // Null if the iterator's current item is not an IPCB_3DKeyFrame.
            return pcb_3dkeyframeiteratorIntf.Internal_GetCurrent() as IPCB_3DKeyFrame;
        }
    }
}
