/*
 * Adds an angle, and indexed access to text and extension-track sub-objects, to the general
 * dimension interface.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_DatumDimension : IPCB_Dimension, IPCB_Group, IPCB_Primitive
    {
        /// <summary>
        /// The angle is a double, unlike the int coordinates and sizes in IPCB_Dimension.
        /// </summary>
        [DispId(506953)]
        double GetState_Angle();
        [DispId(506954)]
        void SetState_Angle(double argValue);
        [DispId(506955)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_Text();
        /// <summary>
        /// Internal_Texts and Internal_Extension_Track take an int index and return untyped
        /// objects. No count member in this interface bounds that index.
        /// </summary>
        [DispId(506956)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_Texts(int argI);
        [DispId(506957)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_Extension_Track(int argI);
    }
}
