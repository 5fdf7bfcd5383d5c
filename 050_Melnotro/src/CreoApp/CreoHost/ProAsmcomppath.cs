/*
 * Wraps a native assembly component path handle from the host library, exposing its length, its
 * integer ids by index, two flag queries and the models it leads to. Each constructor gives the
 * base a handle paired with the native free routine, so a wrapped path is released through that
 * routine whether it was allocated here or received as a raw handle. The assembly constructor
 * first allocates an empty path and then has the native side fill it from the assembly and the id
 * table. The model lookups return null instead of a wrapper when the native side yields a zero
 * handle.
 */
using System;
using System.Runtime.InteropServices;


namespace CreoApp.CreoHost {

public class ProAsmcomppath: CreoApiObject {
    const string LibraryName = "Melnotro.Designer.PtcCreo.HostLib.dll";

    [DllImport(LibraryName, EntryPoint = "ProAsmcomppathWrapper_Alloc", CallingConvention = CallingConvention.Cdecl)]
    static extern IntPtr ApiCreate();

    [DllImport(LibraryName, EntryPoint = "ProAsmcomppathWrapper_Free", CallingConvention = CallingConvention.Cdecl)]
    static extern void ApiDelete(IntPtr handle);

    [DllImport(LibraryName, EntryPoint = "ProAsmcomppathWrapper_Init", CallingConvention = CallingConvention.Cdecl)]
    static extern void ApiInit(IntPtr assembly, IntPtr assemblyComponentPath, int[] idsTable, int countIds);

    /// <summary>
    /// Wraps a handle obtained elsewhere, such as from ProSelection.Asmcomppath, with the same free
    /// routine as the allocating constructors.
    /// </summary>
    public ProAsmcomppath(IntPtr handle) : base(handle, ApiDelete) {}

    public ProAsmcomppath() : base(ApiCreate(), ApiDelete) {}

    /// <summary>
    /// A null idsTable is passed through with a count of 0. For example, new int[] {5, 12} is
    /// passed with a count of 2.
    /// </summary>
    public ProAsmcomppath(ProAssembly assembly, int[] idsTable = null) : base(ApiCreate(), ApiDelete) {
        ApiInit(assembly.Handle, Handle, idsTable, idsTable != null ? idsTable.Length : 0);
    }

    [DllImport(LibraryName, EntryPoint = "ProAsmcomppathWrapper_Length", CallingConvention = CallingConvention.Cdecl)]
    static extern int ProAsmcomppathWrapper_Length(IntPtr handle);

    public int Length => ProAsmcomppathWrapper_Length(Handle);

    [DllImport(LibraryName, EntryPoint = "ProAsmcomppathWrapper_Item", CallingConvention = CallingConvention.Cdecl)]
    static extern int ProAsmcomppathWrapper_Item(IntPtr handle, int index);

    public int this[int idx] => ProAsmcomppathWrapper_Item(Handle, idx);

    /// <summary>
    /// Reads Length once to size the array, then calls the indexer once per slot. A path of length
    /// 3 therefore costs four native calls and yields the ids at indexes 0 to 2.
    /// </summary>
    public int[] ToArray() {
        int[] array = new int[Length];

        for(int i = 0; i < array.Length; i++) {
            array[i] = this[i];
        }

        return array;
    }

    [DllImport(LibraryName, EntryPoint = "ProAsmcomppathWrapper_IsHarness", CallingConvention = CallingConvention.Cdecl)]
    static extern int PathIsHarness(IntPtr handle);

    /// <summary>
    /// Any nonzero native result counts as true.
    /// </summary>
    public bool IsHarness => PathIsHarness(Handle) != 0;

    [DllImport(LibraryName, EntryPoint = "ProAsmcomppathWrapper_IsConnector", CallingConvention = CallingConvention.Cdecl)]
    static extern int PathIsConnector(IntPtr handle);

    public bool IsConnector => PathIsConnector(Handle) != 0;

    /// <summary>
    /// Returns the raw integer that IsConnector reduces to a bool, so callers can tell distinct
    /// nonzero values apart.
    /// </summary>
    public int IsConnectorCode() {
        return PathIsConnector(Handle);
    }

    [DllImport(LibraryName, EntryPoint = "ProAsmcomppathWrapper_MdlGet", CallingConvention = CallingConvention.Cdecl)]
    static extern int ProAsmcomppathWrapper_MdlGet(IntPtr path, ref IntPtr model);

    /// <summary>
    /// The native status code is returned unchanged. The handle starts at zero, so a call that
    /// never writes it yields a null model.
    /// </summary>
    public int ModelGet(out ProModel model) {
        IntPtr handle = IntPtr.Zero;

        int code = ProAsmcomppathWrapper_MdlGet(Handle, ref handle);
        model = handle != IntPtr.Zero ? new ProModel(handle) : null;

        return code;
    }

    [DllImport(LibraryName, EntryPoint = "ProAsmcomppathWrapper_OwnerGet", CallingConvention = CallingConvention.Cdecl)]
    static extern IntPtr ProAsmcomppathWrapper_OwnerGet(IntPtr path);

    public ProModel OwnerGet() {
        IntPtr handle = ProAsmcomppathWrapper_OwnerGet(Handle);
        return handle != IntPtr.Zero ? new ProModel(handle) : null;
    }

    [DllImport(LibraryName, EntryPoint = "ProAsmcomppathWrapper_CablingIsConnector", CallingConvention = CallingConvention.Cdecl)]
    static extern int PathCablingIsConnector(IntPtr solid, IntPtr handle);

    /// <summary>
    /// Passes the caller's solid handle first and this path's handle second, returning the raw
    /// native code.
    /// </summary>
    public int CablingIsConnectorCode(IntPtr solid)
    {
        return PathCablingIsConnector(solid, Handle);
    }
}

}
