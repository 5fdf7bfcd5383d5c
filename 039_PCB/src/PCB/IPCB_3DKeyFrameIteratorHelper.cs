/*
 * Returns the key frame at an iterator's current position, typed as IPCB_3DKeyFrame, or null when
 * the underlying object is not one.
 */
namespace PCB {
    public static class IPCB_3DKeyFrameIteratorHelper {
        public static PCB.IPCB_3DKeyFrame GetCurrent(this PCB.IPCB_3DKeyFrameIterator pcb_3dkeyframeiteratorIntf) {
            object vCurrent = pcb_3dkeyframeiteratorIntf.Internal_GetCurrent();
            return vCurrent as PCB.IPCB_3DKeyFrame;
        }
    } // IPCB_3DKeyFrameIteratorHelper
} // namespace
