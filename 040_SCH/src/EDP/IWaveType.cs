/*
 * Builds a waveform type through a dispatch interface. It sets array bounds and element types,
 * record fields, enum literals, physical units given as a multiplier over a base unit, and an
 * access element type, each referred to by name.
 */
using System.Runtime.InteropServices;
using System;
using System.ComponentModel;

namespace EDP
{
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-c000-000000000046")]
    public interface IWaveType
    {
        [DispId(501831)]
        void SetArrayLeftBound(int argBound);

        [DispId(501832)]
        void SetArrayRightBound(int argBound);

        [DispId(501833)]
        void SetArrayElement(string argTypeName);

        /// <summary>
        /// The Unc forms take explicit left and right bounds next to the type name, like
        /// Internal_AddSignalUnc on IWaveSimDocument.
        /// </summary>
        [DispId(501834)]
        void SetArrayElementUnc(string argTypeName, int argLeft, int argRight);

        [DispId(501835)]
        void AddRecordElement(string argTypeName, string argName);

        [DispId(501836)]
        void AddRecordElementUnc(string argTypeName, string argName, int argLeft, int argRight);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(501837)]
        object Internal_SetArraySubTypeBase(string argTypeName);

        [DispId(501838)]
        void AddEnumElement(string argName);

        [DispId(501839)]
        void AddPhysicalUnit(string argName, int argMultiplier, string argBase);

        [DispId(501840)]
        void SetAccessElementType(string argTypeName);
    }
}
