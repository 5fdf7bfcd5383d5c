/*
 * Wraps a native reference handle and reads its type, id and owner model, or converts it into a
 * selection. Handles come from allocation, from ProSelection.ToReference, or from a caller that
 * supplies its own free delegate.
 */
using System;
using System.Runtime.InteropServices;


namespace CreoApp.CreoHost {

public class ProReference: CreoApiObject {
    const string LibraryName = "Melnotro.Designer.PtcCreo.HostLib.dll";

    [DllImport(LibraryName, EntryPoint = "ProReferenceWrapper_Alloc", CallingConvention = CallingConvention.Cdecl)]
    static extern IntPtr ApiCreate();

    [DllImport(LibraryName, EntryPoint = "ProReferenceWrapper_Free", CallingConvention = CallingConvention.Cdecl)]
    static extern void ApiDelete(IntPtr handle);

    [DllImport(LibraryName, EntryPoint = "ProReferenceWrapper_ToSelection", CallingConvention = CallingConvention.Cdecl)]
    static extern IntPtr ApiToSelection(IntPtr handle);

    [DllImport(LibraryName, EntryPoint = "ProReferenceWrapper_TypeGet", CallingConvention = CallingConvention.Cdecl)]
    static extern int ApiTypeGet(IntPtr handle);

    [DllImport(LibraryName, EntryPoint = "ProReferenceWrapper_IdGet", CallingConvention = CallingConvention.Cdecl)]
    static extern int ApiIdGet(IntPtr handle);

    [DllImport(LibraryName, EntryPoint = "ProReferenceWrapper_OwnerGet", CallingConvention = CallingConvention.Cdecl)]
    static extern IntPtr ApiOwnerGet(IntPtr handle);

    public ProReference(IntPtr handle) : base(handle, ApiDelete) {}

    /// <summary>
    /// Lets a caller pair the handle with a free routine other than the reference one.
    /// </summary>
    public ProReference(IntPtr handle, FreeHandleDelegate disposeDelegate) : base(handle, disposeDelegate) {}

    public ProReference() : base(ApiCreate(), ApiDelete) {}

    /// <summary>
    /// Wraps whatever handle comes back, even zero, unlike Owner, which returns null on a zero
    /// handle.
    /// </summary>
    public ProSelection ToSelection() {
        return new ProSelection(ApiToSelection(Handle));
    }

    /// <summary>
    /// Only checks that the handle is not zero and does not ask the native side.
    /// </summary>
    public bool IsValid() {
        return Handle != IntPtr.Zero;
    }

    /// <summary>
    /// Casts the native integer straight to ProType with no range check.
    /// </summary>
    public ProType ReferenceType => (ProType)ApiTypeGet(Handle);

    public int ReferenceId => ApiIdGet(Handle);

    public ProModel Owner {
        get {
            IntPtr handle = ApiOwnerGet(Handle);
            return handle != IntPtr.Zero ? new ProModel(handle) : null;
        }
    }

}

}
