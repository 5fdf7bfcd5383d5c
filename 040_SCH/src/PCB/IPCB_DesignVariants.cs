/*
 * Looks up design variants by the current selection, by index, by name or by ID. Every lookup
 * returns an untyped object that the caller casts.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_DesignVariants
    {
        [DispId(522309)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetCurrent();
        /// <summary>
        /// GetCount is the bound for index-based loops over Internal_GetDesignVariant. The index
        /// base and what happens out of range are decided by the host, not here.
        /// </summary>
        [DispId(522310)]
        int GetCount();
        [DispId(522311)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetDesignVariant(int argIndex);
        /// <summary>
        /// The name and ID lookups take a string each and return an object, so a missing variant
        /// shows up only in what the host returns.
        /// </summary>
        [DispId(522323)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetDesignVariantByName(string argVariantName);
        [DispId(522324)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetDesignVariantByID(string argVariantID);
    }
}
