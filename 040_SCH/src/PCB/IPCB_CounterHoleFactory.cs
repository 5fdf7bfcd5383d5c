/*
 * Creates the four counter-hole data objects: a params object, a params list, a preset and a
 * preset list. Each is returned as an untyped object, so callers cast the result to the matching
 * IPCB_CounterHole interface.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB
{
    [ComImport]
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_CounterHoleFactory
    {

        /// <summary>
        /// The create methods take no arguments, so the initial state of each new object is set by
        /// the host.
        /// </summary>
        [DispId(0x8028F)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_CreateCounterHoleParams();

        [DispId(0x80290)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_CreateCounterHoleParamsList();

        [DispId(0x80291)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_CreateCounterHoleParamsPreset();

        [DispId(0x80292)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_CreateCounterHoleParamsPresetList();
    }

}
