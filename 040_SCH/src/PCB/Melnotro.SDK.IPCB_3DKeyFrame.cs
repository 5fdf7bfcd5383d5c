using System;
using EDP;
using DXP;

namespace PCB
{
    /// <summary>
    /// The IPCB_3DKeyFrame interface represents a 3D key frame object for
    /// 3DPCBMovie.
    ///
    /// </summary>
    public static class IPCB_3DKeyFrameHelper
    {
        /// <summary>
        /// Represents the location the eye is looking at.
        /// </summary>
        public static _D3DVECTOR GetState_LookAt(this IPCB_3DKeyFrame pcb_3dkeyframeIntf)
        {
            // A fresh _D3DVECTOR is built from the interface result on each call.
            return new _D3DVECTOR(pcb_3dkeyframeIntf.Internal_GetState_LookAt() as I_D3DVECTOR);
        }

        /// <summary>
        /// Represents the location the eye is looking at.
        /// </summary>
        public static void SetState_LookAt(this IPCB_3DKeyFrame pcb_3dkeyframeIntf, _D3DVECTOR argLookAt)
        {
            I_D3DVECTOR dummy_argLookAt;
            // Conversion to I_D3DVECTOR happens through the explicit conversion operator on
            // _D3DVECTOR.
            dummy_argLookAt = (I_D3DVECTOR)argLookAt;
            pcb_3dkeyframeIntf.SetState_LookAt(dummy_argLookAt);
        }

        /// <summary>
        /// Represents the eye view.
        /// </summary>
        public static D3DXQuaternion GetState_EyeRotation(this IPCB_3DKeyFrame pcb_3dkeyframeIntf)
        {
            // A fresh D3DXQuaternion wrapper is built from the interface result on each call.
            return new D3DXQuaternion(pcb_3dkeyframeIntf.Internal_GetState_EyeRotation() as ID3DXQuaternion);
        }

        /// <summary>
        /// Represents the eye view.
        /// </summary>
        public static void SetState_EyeRotation(this IPCB_3DKeyFrame pcb_3dkeyframeIntf, D3DXQuaternion argEyeRotation)
        {
            ID3DXQuaternion dummy_argEyeRotation;
            // The quaternion reaches the interface through its explicit conversion to
            // ID3DXQuaternion.
            dummy_argEyeRotation = (ID3DXQuaternion)argEyeRotation;
            pcb_3dkeyframeIntf.SetState_EyeRotation(dummy_argEyeRotation);
        }

        /// <summary>
        /// Clone method for IPCB_3DKeyFrame use to duplicate a specified IPCB_3DKeyFrame onto the argClonedFrame. The intended use is copying a frame to a temporary variable (IPCB_3DFrame * varFrame) for iteration over a number of steps. A different idea is to use a second frame each iteration and swap pointers to temporary variables. Not currently used by DXP
        /// </summary>
        public static IPCB_3DKeyFrame Clone(this IPCB_3DKeyFrame pcb_3dkeyframeIntf, IPCB_3DKeyFrame argClonedFrame)
        {
            System.Object dummy_argClonedFrame;
            // The target frame goes in as a plain object; the returned frame is cast back and is
            // null if it is not an IPCB_3DKeyFrame.
            dummy_argClonedFrame = argClonedFrame;
            return pcb_3dkeyframeIntf.Internal_Clone(dummy_argClonedFrame) as IPCB_3DKeyFrame;
        }
    }
}
