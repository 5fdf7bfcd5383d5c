/*
 * Describes one key frame over IDispatch. It holds an int ID, a BSTR subtitle, double time and
 * zoom, a float bending degree, an I_D3DVECTOR look-at and an ID3DXQuaternion eye rotation.
 * Everything except the ID and the duration has a setter. Internal_Clone takes a target frame and
 * returns an object, both typed only as IDispatch, so the caller casts the result.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB
{
    [ComVisible(true), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_3DKeyFrame
    {
        [DispId(505684), TypeLibFunc(1)]
        int GetState_ID();

        [DispId(505685), TypeLibFunc(1)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetState_SubTitle();

        [DispId(505686), TypeLibFunc(1)]
        void SetState_SubTitle([In][MarshalAs(UnmanagedType.BStr)] string argName);

        [DispId(505687), TypeLibFunc(1)]
        double GetState_Time();

        [DispId(505688), TypeLibFunc(1)]
        void SetState_Time(double argTime);

        /// <summary>
        /// The look-at and eye-rotation getters carry a hidden Internal_ prefix while their setters
        /// keep the plain SetState_ name. Search for both names when changing either one.
        /// </summary>
        [DispId(505689), TypeLibFunc(1)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        I_D3DVECTOR Internal_GetState_LookAt();

        [DispId(505690), TypeLibFunc(1)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_LookAt([In] I_D3DVECTOR argLookAt);

        [DispId(505691), TypeLibFunc(1)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        ID3DXQuaternion Internal_GetState_EyeRotation();

        [DispId(505692), TypeLibFunc(1)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_EyeRotation([In] ID3DXQuaternion argEyeRotation);

        [DispId(505693), TypeLibFunc(1)]
        double GetState_Zoom();

        [DispId(505694), TypeLibFunc(1)]
        void SetState_Zoom(double argZoom);

        /// <summary>
        /// Duration has a getter but no setter here, so it cannot be assigned through this
        /// interface.
        /// </summary>
        [DispId(505695), TypeLibFunc(1)]
        double GetState_Duration();

        [DispId(505696), TypeLibFunc(1)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Internal_Clone([MarshalAs(UnmanagedType.IDispatch)] object argClonedFrame);

        /// <summary>
        /// The bending degree is a float, while time and zoom are doubles, so values moved between
        /// them need a conversion.
        /// </summary>
        [DispId(509465), TypeLibFunc(1)]
        float GetState_BendingDegree();

        [DispId(509466), TypeLibFunc(1)]
        void SetState_BendingDegree(float argValue);
    }
}
