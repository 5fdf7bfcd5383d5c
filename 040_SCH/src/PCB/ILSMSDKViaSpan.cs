/*
 * Describes via spans and their collection, read late-bound through IDispatch. Each span reports a
 * string id, a custom name, an auto name, a raw int type and a symmetry flag. The collection finds
 * spans by position or by that string id.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace PCB
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface ILsmSdkViaSpan
    {
        [DispId(523051)]
        string GetState_ID();

        [DispId(523052)]
        string GetState_CustomName();

        [DispId(523053)]
        string GetState_AutoName();

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(523054)]
        int Internal_GetState_Type();

        [DispId(523055)]
        bool GetState_IsSymmetric();
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface ILsmSdkViaSpanCollection
    {
        [DispId(523064)]
        int GetCount();

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(523065)]
        object Internal_GetItem(int argIndex);

        /// <summary>
        /// Takes the same string that ILsmSdkViaSpan.GetState_ID returns, and returns object that
        /// must be cast.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(523066)]
        object Internal_GetItemById(string argId);
    }
}
