/*
 * Base contract for option objects. It has an int object ID with a hidden getter and setter, and
 * three import/export pairs that move options to and from a BSTR parameter string: an unsuffixed
 * form, a Version4 form and a Version3 form. Each import takes a display unit as an int plus the
 * string. Each export takes the string by reference. IPCB_AdvancedPlacerOptions extends this
 * contract.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB
{
    [ComVisible(true), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_AbstractOptions
    {
        [DispId(504660), TypeLibFunc(1)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetState_ObjectID();

        [DispId(504661), TypeLibFunc(1)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_ObjectID(int argOId);

        [DispId(504662), TypeLibFunc(1)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void Import_FromParameters(int argDisplayUnit, [In][MarshalAs(UnmanagedType.BStr)] string argParameters);

        /// <summary>
        /// The string is [In][Out] by reference, so the server receives the caller's current text
        /// and can write a replacement into the same variable.
        /// </summary>
        [DispId(504663), TypeLibFunc(1)]
        void Export_ToParameters([In][Out][MarshalAs(UnmanagedType.BStr)] ref string argParameters);

        /// <summary>
        /// Each Export_ form has an Import_ form with the same suffix, and only the Import_ side is
        /// hidden from IntelliSense.
        /// </summary>
        [DispId(504664), TypeLibFunc(1)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void Import_FromParameters_Version4(int argDisplayUnit, [In][MarshalAs(UnmanagedType.BStr)] string argParameters);

        [DispId(504665), TypeLibFunc(1)]
        void Export_ToParameters_Version4([In][Out][MarshalAs(UnmanagedType.BStr)] ref string argParameters);

        [DispId(504666), TypeLibFunc(1)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void Import_FromParameters_Version3(int argDisplayUnit, [In][MarshalAs(UnmanagedType.BStr)] string argParameters);

        [DispId(504667), TypeLibFunc(1)]
        void Export_ToParameters_Version3([In][Out][MarshalAs(UnmanagedType.BStr)] ref string argParameters);
    }
}
