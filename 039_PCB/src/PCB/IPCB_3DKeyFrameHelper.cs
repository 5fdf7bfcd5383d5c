/*
 * Extension methods that let callers read and write a 3D key frame's look-at point and eye
 * rotation as _D3DVECTOR and D3DXQuaternion values. They convert to and from the interface types
 * that the key frame's own members take, and they clone a frame through its object-typed member.
 */
namespace PCB {
    public static class IPCB_3DKeyFrameHelper {
        public static _D3DVECTOR GetState_LookAt(this IPCB_3DKeyFrame pcb_3dkeyframeIntf) {
            object vLookAt = pcb_3dkeyframeIntf.Internal_GetState_LookAt();
            return new _D3DVECTOR(vLookAt as I_D3DVECTOR);
        }
        public static void SetState_LookAt(this IPCB_3DKeyFrame pcb_3dkeyframeIntf, _D3DVECTOR argLookAt) {
            I_D3DVECTOR vargLookAt = (I_D3DVECTOR)argLookAt;
            pcb_3dkeyframeIntf.SetState_LookAt(vargLookAt);
        }
        public static D3DXQuaternion GetState_EyeRotation(this IPCB_3DKeyFrame pcb_3dkeyframeIntf) {
            object vEyeRotation = pcb_3dkeyframeIntf.Internal_GetState_EyeRotation();
            return new D3DXQuaternion(vEyeRotation as ID3DXQuaternion);
        }
        public static void SetState_EyeRotation(this IPCB_3DKeyFrame pcb_3dkeyframeIntf, D3DXQuaternion argEyeRotation) {
            ID3DXQuaternion vargEyeRotation = (ID3DXQuaternion)argEyeRotation;
            pcb_3dkeyframeIntf.SetState_EyeRotation(vargEyeRotation);
        }
        /// <summary>
        /// argClonedFrame is passed on as plain object. The result comes back as null if the
        /// returned object is not an IPCB_3DKeyFrame.
        /// </summary>
        public static PCB.IPCB_3DKeyFrame Clone(this PCB.IPCB_3DKeyFrame pcb_3dkeyframeIntf, PCB.IPCB_3DKeyFrame argClonedFrame) {
            object vargClonedFrame = argClonedFrame;
            object result = pcb_3dkeyframeIntf.Internal_Clone(vargClonedFrame);
            return result as PCB.IPCB_3DKeyFrame;
        }
    } // IPCB_3DKeyFrameHelper
} // namespace
