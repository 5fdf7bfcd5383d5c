/*
 * Holds a native special-value handle obtained elsewhere and frees it with the special-value free
 * routine. It exposes no other operations.
 */
using System;
using System.Runtime.InteropServices;


namespace CreoApp.CreoHost {

public class ProSpecialValue: CreoApiObject {
    const string LibraryName = "Melnotro.Designer.PtcCreo.HostLib.dll";

    [DllImport(LibraryName, EntryPoint = "ProSpecialValueWrapper_Free", CallingConvention = CallingConvention.Cdecl)]
    static extern void ApiDelete(IntPtr handle);

    public ProSpecialValue(IntPtr handle) : base(handle, ApiDelete) {}
}

}
