/*
 * Declares a late-bound COM list of counter-hole presets that can be filled, emptied and read by
 * index. Unlike the params list, it has no comparison, string form or replication, and it has no
 * base interface.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB
{
    [ComImport]
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_CounterHoleParamsPresetList
    {

        /// <summary>
        /// Add takes an existing preset, while Internal_AddNew takes nothing and returns an object.
        /// </summary>
        [DispId(0x80289)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void Add(object argPreset);

        [DispId(0x8028A)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_AddNew();

        [DispId(0x8028B)]
        void Delete(int argIndex);

        [DispId(0x8028C)]
        void Clear();

        [DispId(0x8028D)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetPreset(int argIndex);

        [DispId(0x8028E)]
        int GetCount();
    }

}
