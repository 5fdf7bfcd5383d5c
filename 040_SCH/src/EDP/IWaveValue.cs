/*
 * Dispatch interface over one waveform value, which reports through IsCompound whether it has
 * child values, read by count and index. Scalar content is written with one setter per kind: bit,
 * integer, real, a state and strength pair, or a physical magnitude with an int unit code.
 */
using System.Runtime.InteropServices;
using System;
using System.ComponentModel;

namespace EDP
{
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-c000-000000000046")]
    public interface IWaveValue
    {
        [DispId(501807)]
        bool IsCompound();

        [DispId(501808)]
        int GetValueCount();

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(501809)]
        object Internal_GetValue(int argIndex);

        [DispId(501810)]
        void SetValueBit(int argValue);

        [DispId(501811)]
        void SetValueInteger(int argValue);

        [DispId(501812)]
        void SetValueReal(double argValue);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(501813)]
        void SetValueCUPL(int argState, int argStrength);

        [DispId(501814)]
        void SetValuePhysical(double argMagnitude, int argUnit);
    }
}
