using System;
using EDP;
using DXP;

namespace PCB
{
    /// <summary>
    /// The IPCB_3DMovie interface represents a 3D PCB Movie object.
    ///
    /// </summary>
    public static class IPCB_3DMovieHelper
    {
        /// <summary>
        /// Gets the IPCB_3DKeyFrame object for the key frame at the position specified by argId. argId is the 1-based index to the key frame object for this movie object.
        /// </summary>
        public static IPCB_3DKeyFrame GetState_KeyFrameByPos(this IPCB_3DMovie pcb_3dmovieIntf, System.Int32 argId)
        {
            // argId is 1-based per the summary, so the first key frame is at 1, not 0; the value
            // is not checked here.
            return pcb_3dmovieIntf.Internal_GetState_KeyFrameByPos(argId) as IPCB_3DKeyFrame;
        }

        /// <summary>
        /// Creates a new key frame at the current location(not attached to the movie). See IPCB_3DKeyFrame.CopyFromCurView
        /// </summary>
        public static IPCB_3DKeyFrame CreateNewKeyFrame(this IPCB_3DMovie pcb_3dmovieIntf)
        {
            // The new frame is not attached to the movie, so it has to be added to the movie
            // separately.
            return pcb_3dmovieIntf.Internal_CreateNewKeyFrame() as IPCB_3DKeyFrame;
        }

        /// <summary>
        /// Returns the IPCB_3DKeyFrame object for the specified time based on the interpolation method.
        /// </summary>
        public static IPCB_3DKeyFrame GetState_InterpolatedKeyFrame(this IPCB_3DMovie pcb_3dmovieIntf, System.Double argTime, TPCB_3DKeyFrameInterpolationMethod argMethod)
        {
            System.Int32 dummy_argMethod;
            dummy_argMethod = (System.Int32)argMethod;
            // argTime goes through unchanged; the method enum becomes its Int32 value for the
            // call.
            return pcb_3dmovieIntf.Internal_GetState_InterpolatedKeyFrame(argTime, dummy_argMethod) as IPCB_3DKeyFrame;
        }

        /// <summary>
        /// Returns a IPCB_3DKeyFrame iterator object for the 3DMovie object.
        /// </summary>
        public static IPCB_3DKeyFrameIterator GetKeyFrameIterator(this IPCB_3DMovie pcb_3dmovieIntf)
        {
            // A result that is not an IPCB_3DKeyFrameIterator comes back as null.
            return pcb_3dmovieIntf.Internal_GetKeyFrameIterator() as IPCB_3DKeyFrameIterator;
        }

        /// <summary>
        /// Returns what the method currently set for how functions will choose to intermediate frames.
        /// </summary>
        public static TPCB_3DKeyFrameInterpolationMethod GetState_FrameInterpolationMethod(this IPCB_3DMovie pcb_3dmovieIntf)
        {
            // An Int32 outside the enum comes back as an undefined method value.
            return (TPCB_3DKeyFrameInterpolationMethod)pcb_3dmovieIntf.Internal_GetState_FrameInterpolationMethod();
        }

        /// <summary>
        /// Sets the method by which functions will pick/interpolate intermediate frames.  See GetPCB3DFrameByTime
        /// </summary>
        public static void SetState_FrameInterpolationMethod(this IPCB_3DMovie pcb_3dmovieIntf, TPCB_3DKeyFrameInterpolationMethod argMethod)
        {
            System.Int32 dummy_argMethod;
            dummy_argMethod = (System.Int32)argMethod;
            // The chosen method affects later interpolation calls on this movie, not frames
            // already fetched.
            pcb_3dmovieIntf.SetState_FrameInterpolationMethod(dummy_argMethod);
        }

        /// <summary>
        /// Returns the next key frame at the specified time.
        /// </summary>
        public static IPCB_3DKeyFrame GetState_NextKeyFrame(this IPCB_3DMovie pcb_3dmovieIntf, System.Double argTime)
        {
            // Returns null when the interface gives back nothing, for example past the last frame.
            return pcb_3dmovieIntf.Internal_GetState_NextKeyFrame(argTime) as IPCB_3DKeyFrame;
        }

        /// <summary>
        /// Returns the last key frame before the specified time.
        /// </summary>
        public static IPCB_3DKeyFrame GetState_PrevKeyFrame(this IPCB_3DMovie pcb_3dmovieIntf, System.Double argTime)
        {
            // Returns null when no key frame exists before argTime or the result is not an
            // IPCB_3DKeyFrame.
            return pcb_3dmovieIntf.Internal_GetState_PrevKeyFrame(argTime) as IPCB_3DKeyFrame;
        }
    }
}
