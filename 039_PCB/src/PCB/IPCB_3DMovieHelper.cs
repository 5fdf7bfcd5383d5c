/*
 * Extension methods over a 3D movie that turn its object- and int-typed members into typed
 * results. They look up key frames by position, by time (next, previous or interpolated), or
 * create a new one, and they return a key frame iterator and the interpolation method as an enum.
 * Object results are cast with as, so a call yields null rather than throwing when the returned
 * object is not the expected interface.
 */
namespace PCB {
    public static class IPCB_3DMovieHelper {
        public static PCB.IPCB_3DKeyFrame GetState_KeyFrameByPos(this PCB.IPCB_3DMovie pcb_3dmovieIntf, int argId) {
            object vKeyFrameByPos = pcb_3dmovieIntf.Internal_GetState_KeyFrameByPos(argId);
            return vKeyFrameByPos as PCB.IPCB_3DKeyFrame;
        }
        public static IPCB_3DKeyFrame CreateNewKeyFrame(this IPCB_3DMovie pcb_3dmovieIntf) {
            object result = pcb_3dmovieIntf.Internal_CreateNewKeyFrame();
            return result as IPCB_3DKeyFrame;
        }
        /// <summary>
        /// The time goes through unchanged and the interpolation method is sent as its underlying
        /// int. No range check happens here.
        /// </summary>
        public static PCB.IPCB_3DKeyFrame GetState_InterpolatedKeyFrame(this PCB.IPCB_3DMovie pcb_3dmovieIntf, double argTime, TPCB_3DKeyFrameInterpolationMethod argMethod) {
            int vargMethod = (int)(argMethod);
            object vInterpolatedKeyFrame = pcb_3dmovieIntf.Internal_GetState_InterpolatedKeyFrame(argTime, vargMethod);
            return vInterpolatedKeyFrame as PCB.IPCB_3DKeyFrame;
        }
        public static PCB.IPCB_3DKeyFrameIterator GetKeyFrameIterator(this PCB.IPCB_3DMovie pcb_3dmovieIntf) {
            object vKeyFrameIterator = pcb_3dmovieIntf.Internal_GetKeyFrameIterator();
            return vKeyFrameIterator as PCB.IPCB_3DKeyFrameIterator;
        }
        /// <summary>
        /// The int from the movie is cast straight to the enum. C# allows this even for values that
        /// match no named member, so callers should not assume a defined value.
        /// </summary>
        public static TPCB_3DKeyFrameInterpolationMethod GetState_FrameInterpolationMethod(this IPCB_3DMovie pcb_3dmovieIntf) {
            int vFrameInterpolationMethod = pcb_3dmovieIntf.Internal_GetState_FrameInterpolationMethod();
            return (TPCB_3DKeyFrameInterpolationMethod)vFrameInterpolationMethod;
        }
        public static void SetState_FrameInterpolationMethod(this IPCB_3DMovie pcb_3dmovieIntf, TPCB_3DKeyFrameInterpolationMethod argMethod) {
            int vargMethod = (int)(argMethod);
            pcb_3dmovieIntf.SetState_FrameInterpolationMethod(vargMethod);
        }
        public static PCB.IPCB_3DKeyFrame GetState_NextKeyFrame(this PCB.IPCB_3DMovie pcb_3dmovieIntf, double argTime) {
            object vNextKeyFrame = pcb_3dmovieIntf.Internal_GetState_NextKeyFrame(argTime);
            return vNextKeyFrame as PCB.IPCB_3DKeyFrame;
        }
        public static PCB.IPCB_3DKeyFrame GetState_PrevKeyFrame(this PCB.IPCB_3DMovie pcb_3dmovieIntf, double argTime) {
            object vPrevKeyFrame = pcb_3dmovieIntf.Internal_GetState_PrevKeyFrame(argTime);
            return vPrevKeyFrame as PCB.IPCB_3DKeyFrame;
        }
    } // IPCB_3DMovieHelper
} // namespace
