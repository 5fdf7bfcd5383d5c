/*
 * Declares a late-bound axis made of a name, a 3D origin point and three float direction
 * components. Each value has its own getter and setter pair, and the pairs are dispatched by
 * consecutive DispIds.
 */
using System.Runtime.InteropServices;
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace PCB
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("00020400-0000-0000-C000-000000000046")]
    public interface IPCB_Axis
    {
        [DispId(505578)]
        string GetState_Name();

        [DispId(505579)]
        void SetState_Name([MarshalAs(UnmanagedType.BStr)] string argValue);

        /// <summary>
        /// Hidden from editor completion through EditorBrowsable. The origin crosses as a COM
        /// interface reference to ICoordPoint3D rather than as separate coordinates.
        /// </summary>
        [DispId(505580)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ICoordPoint3D Internal_GetState_Origin();

        [DispId(505581)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_Origin([MarshalAs(UnmanagedType.Interface)] ICoordPoint3D argValue);

        /// <summary>
        /// Direction is read and written one component at a time, so changing the whole direction
        /// takes three separate setter calls.
        /// </summary>
        [DispId(505582)]
        float GetState_DirectionX();

        [DispId(505583)]
        void SetState_DirectionX(float argValue);

        [DispId(505584)]
        float GetState_DirectionY();

        [DispId(505585)]
        void SetState_DirectionY(float argValue);

        [DispId(505586)]
        float GetState_DirectionZ();

        [DispId(505587)]
        void SetState_DirectionZ(float argValue);
    }
}
