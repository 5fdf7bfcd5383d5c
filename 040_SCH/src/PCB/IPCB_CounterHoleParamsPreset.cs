/*
 * Pairs a name and a description with a counter-hole params list, so a set of parameters can be
 * stored and picked as a preset. It extends IRobustAPI.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB
{
    [ComImport]
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_CounterHoleParamsPreset : IRobustAPI
    {

        [DispId(0x80284)]
        string GetName();

        [DispId(0x80285)]
        void SetName(string argValue);

        [DispId(0x80286)]
        string GetDescription();

        [DispId(0x80287)]
        void SetDescription(string argValue);

        /// <summary>
        /// The list is read through Internal_GetParamList and replaced through SetParamList, both
        /// as untyped objects.
        /// </summary>
        [DispId(0x80288)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetParamList();

        [DispId(0x802B5)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetParamList(object argValue);
    }

}
