/*
 * Describes an item that is both a rule and a primitive, inheriting IPCB_Rule and IPCB_Primitive.
 * It adds a double minimum and a check-tracks-only flag, each with a getter and a setter.
 */
using System;
using System.Runtime.InteropServices;

namespace PCB
{
    [ComVisible(true), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_AcuteAngle : IPCB_Rule, IPCB_Primitive
    {
        [DispId(506681), TypeLibFunc(1)]
        double GetState_Minimum();

        [DispId(506682), TypeLibFunc(1)]
        void SetState_Minimum(double argValue);

        [DispId(506683), TypeLibFunc(1)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        bool GetState_CheckTracksOnly();

        /// <summary>
        /// The flag crosses as VARIANT_BOOL in both directions, and the marshaller converts it to
        /// and from a .NET bool.
        /// </summary>
        [DispId(506684), TypeLibFunc(1)]
        void SetState_CheckTracksOnly([MarshalAs(UnmanagedType.VariantBool)] bool argValue);
    }
}
