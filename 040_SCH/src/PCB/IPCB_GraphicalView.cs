/*
 * Declares a dispatch interface for a board view. It covers camera state (a look-at point, a
 * quaternion orientation, a zoom, an up vector and a field of view), viewport and window sizes, 2D
 * or 3D mode and folding rate. It also covers rendering into a device context and converting
 * between client and board coordinates. The camera, viewport and window calls return a bool in
 * addition to their out or in parameters.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

#pragma warning disable CS1591

namespace PCB
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IPCB_GraphicalView
    {
        [DispId(505673)]
        float GetState_AspectRatio();
        /// <summary>
        /// The orientation comes as four floats named X, Y, Z and W, a quaternion layout, and only
        /// the zoom is a double. SetState_Camera takes the same eight values in the same order, so
        /// values read here can be passed straight back.
        /// </summary>
        [DispId(505674)]
        bool GetState_Camera(
            out float argLookAtX,
            out float argLookAtY,
            out float argLookAtZ,
            out float argQuatX,
            out float argQuatY,
            out float argQuatZ,
            out float argQuatW,
            out double argZoom);
        [DispId(505675)]
        bool SetState_Camera(
            float argLookAtX,
            float argLookAtY,
            float argLookAtZ,
            float argQuatX,
            float argQuatY,
            float argQuatZ,
            float argQuatW,
            double argZoom);
        /// <summary>
        /// Unlike GetState_Camera, this returns no orientation but adds an int width and height,
        /// and it takes argBoardFlipped as an input after the outputs.
        /// </summary>
        [DispId(505676)]
        bool GetExtents_Camera(
            out float argLookAtX,
            out float argLookAtY,
            out float argLookAtZ,
            out double argZoom,
            out int argWidth,
            out int argHeight,
            bool argBoardFlipped);
        [DispId(505677)]
        bool GetState_ViewPortMils(
            out int argWidth,
            out int argHeight);
        [DispId(505678)]
        bool SetState_ViewPortMils(
            int argWidth,
            int argHeight);
        /// <summary>
        /// argDC is an untyped object; the source and destination areas are DXP.IRect values, and
        /// the resolution is passed separately as two ints.
        /// </summary>
        [DispId(505679)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void RenderToDC(
            object argDC,
            int argResX,
            int argResY,
            DXP.IRect argDestRect,
            DXP.IRect argSrcRect);
        [DispId(505680)]
        bool Is3D();
        [DispId(505681)]
        void SetIs3D(
            bool argValue);
        [DispId(505682)]
        void ZoomBoard();
        [DispId(509463)]
        void SetState_FoldingRate(
            float argValue);
        [DispId(509464)]
        float GetState_FoldingRate();
        /// <summary>
        /// The view mode crosses as a raw int in both directions, and no enum is declared here to
        /// name its values.
        /// </summary>
        [DispId(514567)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetState_ViewMode();
        [DispId(514568)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_ViewMode(
            int argValue);
        [DispId(514865)]
        bool InRoutingProcess();
        [DispId(515064)]
        bool HasPausedProcess();
        [DispId(515552)]
        bool HasRunningProcess();
        [DispId(515589)]
        bool GetState_CameraUpVector(
            out float argUpX,
            out float argUpY,
            out float argUpZ);
        [DispId(515590)]
        bool SetState_CameraUpVector(
            float argUpX,
            float argUpY,
            float argUpZ);
        [DispId(520713)]
        bool GetState_CameraFov(
            out float argFov);
        [DispId(520714)]
        bool SetState_CameraFov(
            float argFov);
        [DispId(521590)]
        bool GetState_WindowSize(
            out int argWidth,
            out int argHeight);
        [DispId(521591)]
        bool SetState_TemporaryWindow(
            int argWidth,
            int argHeight);
        [DispId(521592)]
        void CloseState_TemporaryWindow();
        [DispId(524461)]
        bool GetExtents_CameraIncludeComponents(
            out float argLookAtX,
            out float argLookAtY,
            out float argLookAtZ,
            out double argZoom,
            out int argWidth,
            out int argHeight,
            bool argBoardFlipped);
        /// <summary>
        /// Takes the same parameters as RenderToDC, plus a trailing argTransparent flag.
        /// </summary>
        [DispId(524379)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void RenderToDCTransparent(
            object argDC,
            int argResX,
            int argResY,
            DXP.IRect argDestRect,
            DXP.IRect argSrcRect,
            bool argTransparent);
        /// <summary>
        /// ClientToPCBLocation and PCBLocationToClient share one signature (two int inputs, two int
        /// outputs) and differ only in direction, so swapping them compiles without any warning.
        /// </summary>
        [DispId(525519)]
        void ClientToPCBLocation(
            int argx,
            int argy,
            out int argPX,
            out int argPY);
        [DispId(525517)]
        void PCBLocationToClient(
            int argx,
            int argy,
            out int argPX,
            out int argPY);

    }
}
