/*
 * Declares a late-bound COM list of counter-hole params that extends IObjectAPI. It can be filled,
 * emptied, read by index, compared, serialized to a string and replicated.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB
{
    [ComImport]
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_CounterHoleParamsList : IObjectAPI
    {

        /// <summary>
        /// Add takes a params object the caller already holds, while Internal_AddNew takes nothing
        /// and returns an object.
        /// </summary>
        [DispId(0x8027E)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void Add(object argParams);

        [DispId(0x8027F)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_AddNew();

        [DispId(0x80280)]
        void Delete(int argIndex);

        [DispId(0x80281)]
        void Clear();

        [DispId(0x80282)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetParams(int argIndex);

        [DispId(0x80283)]
        int GetCount();

        /// <summary>
        /// IsEqual compares with another whole list passed as an untyped object.
        /// </summary>
        [DispId(0x802B2)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool IsEqual(object argOtherParamList);

        [DispId(0x802C2)]
        string Serialize();

        [DispId(0x802C3)]
        void Deserialize(string argParamStr);

        /// <summary>
        /// Internal_Replicate returns a replica of the list as an untyped object.
        /// </summary>
        [DispId(0x80381)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_Replicate();
    }

}
