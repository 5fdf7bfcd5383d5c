/*
 * Declares a dispatch interface with three ways to fetch components: for a design variant object
 * passed in, for the current variant, or for all variants. Each call returns a plain object that
 * the caller casts.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

#pragma warning disable CS1591

namespace PCB
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IPCB_FullComponents
    {
        [DispId(522312)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetComponents(
            object argDesignVariant);
        [DispId(522343)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetComponentsForCurrentVariant();
        [DispId(522314)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetComponentsForAllVariants();

    }
}
