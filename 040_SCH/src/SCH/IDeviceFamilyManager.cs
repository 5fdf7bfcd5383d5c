/*
 * Lets callers reach device families by name, by index next to FamilyCount, or as one combined
 * list string; family objects come back untyped from the hidden getters.
 */
namespace SCH {

    using System;
    using System.Runtime.InteropServices;
    using System.ComponentModel;
    
    
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IDeviceFamilyManager {
        
        [DispId(503995)]
        int FamilyCount();
        
        [DispId(503996)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetFamily(string argFamilyName);
        
        [DispId(503997)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetFamilyByIndex(int argIndex);
        
        [DispId(503998)]
        string GetListOfFamilies();
    }
}
