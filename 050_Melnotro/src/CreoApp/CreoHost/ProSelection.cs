/*
 * Wraps a native selection handle that links a model item to an optional assembly component path.
 * It converts the selection to a reference, a path or a model item, and drives its display and
 * highlight state. Selections come from the interactive picker, from a raw handle, from a model
 * item and path, or from Clone. Getters that build new wrappers return null when the native side
 * gives a zero handle, while Clone and ToReference wrap whatever handle comes back.
 */
using System;
using System.Runtime.InteropServices;


namespace CreoApp.CreoHost {

public class ProSelection: CreoApiObject {
    const string LibraryName = "Melnotro.Designer.PtcCreo.HostLib.dll";

    [DllImport(LibraryName, EntryPoint = "ProSelectionWrapper_Alloc", CallingConvention = CallingConvention.Cdecl)]
    static extern IntPtr ApiCreate(IntPtr asmcomppath, IntPtr modelitem);

    [DllImport(LibraryName, EntryPoint = "ProSelectionWrapper_Free", CallingConvention = CallingConvention.Cdecl)]
    static extern void ApiDelete(IntPtr handle);

    [DllImport(LibraryName, EntryPoint = "ProSelectionWrapper_Copy", CallingConvention = CallingConvention.Cdecl)]
    static extern IntPtr ApiCopy(IntPtr handle);

    [DllImport(LibraryName, EntryPoint = "ProSelectionWrapper_ToReference", CallingConvention = CallingConvention.Cdecl)]
    static extern IntPtr ApiToReference(IntPtr handle);

    [DllImport(LibraryName, EntryPoint = "ProSelectionWrapper_AsmcomppathGet", CallingConvention = CallingConvention.Cdecl)]
    static extern IntPtr ApiAsmcomppathGet(IntPtr handle);

    [DllImport(LibraryName, EntryPoint = "ProSelectionWrapper_AsmcomppathGetWithStatus", CallingConvention = CallingConvention.Cdecl)]
    static extern int ApiAsmcomppathGetWithStatus(IntPtr selection, IntPtr path);

    [DllImport(LibraryName, EntryPoint = "ProSelectionWrapper_SelectOnePartOrAssembly", CallingConvention = CallingConvention.Cdecl)]
    static extern int ApiSelectOnePartOrAssembly(ref IntPtr selection, ref int count);

    [DllImport(LibraryName, EntryPoint = "ProSelectionWrapper_ModelitemGet", CallingConvention = CallingConvention.Cdecl)]
    static extern IntPtr ApiModelitemGet(IntPtr handle);

    /// <summary>
    /// count starts at -1, so if the native call never writes it the caller sees -1 rather than
    /// zero. The status is returned unchanged, and selection is null when no handle was set.
    /// </summary>
    public static int SelectOnePartOrAssembly(out ProSelection selection, out int count) {
        IntPtr  handle = IntPtr.Zero;

        count = -1;
        int status = ApiSelectOnePartOrAssembly(ref handle, ref count);

        selection = handle != IntPtr.Zero ? new ProSelection(handle) : null;

        return status;
    }

    public ProSelection(IntPtr handle) : base(handle, ApiDelete) {}

    /// <summary>A selection of the model item, in the assembly component path (null: in its own model).</summary>
    public ProSelection(ProModelitem modelItem, ProAsmcomppath path = null) : base(ApiCreate(path != null ? path.Handle : IntPtr.Zero, modelItem.Handle), ApiDelete) {}

    /// <summary>
    /// The copied handle gets its own wrapper and the same free routine, so the copy and the
    /// original are released separately.
    /// </summary>
    public ProSelection Clone() {
        return new ProSelection(ApiCopy(Handle));
    }

    public ProReference ToReference() {
        return new ProReference(ApiToReference(Handle));
    }

    /// <summary>
    /// Gives no status, only null on a zero handle; AsmcomppathGet reports the native status
    /// instead.
    /// </summary>
    public ProAsmcomppath Asmcomppath {
        get {
            IntPtr handle = ApiAsmcomppathGet(Handle);
            return handle != IntPtr.Zero ? new ProAsmcomppath(handle) : null;
        }
    }

    /// <summary>
    /// Allocates an empty path and has the native side fill it. On any nonzero status the path is
    /// disposed and set to null, so the caller receives a path only on status 0.
    /// </summary>
    public int AsmcomppathGet(out ProAsmcomppath path) {
        path = new ProAsmcomppath();
        int status = ApiAsmcomppathGetWithStatus(Handle, path.Handle);

        if(status != 0) {
            path.Dispose();
            path = null;
        }

        return status;
    }

    /// <summary>
    /// Returns null instead of a wrapper when the native side gives no model item.
    /// </summary>
    public ProModelitem ModelItem {
        get {
            IntPtr handle = ApiModelitemGet(Handle);
            return handle != IntPtr.Zero ? new ProModelitem(handle) : null;
        }
    }

    /// <summary>
    /// The bool returns here use default P/Invoke marshaling of the native result as a 4-byte BOOL.
    /// </summary>
    [DllImport(LibraryName, EntryPoint = "ProSelectionWrapper_Display", CallingConvention = CallingConvention.Cdecl)]
    static extern bool ProSelectionWrapper_Display(IntPtr handle);

    public bool Display() {
        return ProSelectionWrapper_Display(Handle);
    }

    [DllImport(LibraryName, EntryPoint = "ProSelectionWrapper_Highlight", CallingConvention = CallingConvention.Cdecl)]
    static extern bool ProSelectionWrapper_Highlight(IntPtr handle, int color);

    public bool Verify() {
        return ProSelectionWrapper_Verify(Handle);
    }

    [DllImport(LibraryName, EntryPoint = "ProSelectionWrapper_Verify", CallingConvention = CallingConvention.Cdecl)]
    static extern bool ProSelectionWrapper_Verify(IntPtr handle);

    /// <summary>
    /// The color is passed to the native side as a raw integer.
    /// </summary>
    public bool Highlight(int color) {
        return ProSelectionWrapper_Highlight(Handle, color);
    }

    [DllImport(LibraryName, EntryPoint = "ProSelectionWrapper_Unhighlight", CallingConvention = CallingConvention.Cdecl)]
    static extern bool ProSelectionWrapper_Unhighlight(IntPtr handle);

    public bool Unhighlight() {
        return ProSelectionWrapper_Unhighlight(Handle);
    }
}

}
