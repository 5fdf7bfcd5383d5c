/*
 * Declares one dispatch method, hidden from IntelliSense, that takes a parameter string and
 * returns the target as a plain object, which callers must cast to the type they need.
 */
namespace SCH {

    using System;
    using System.Runtime.InteropServices;
    using System.ComponentModel;
    
    
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface ICustomCoreGenerator {
        
        [DispId(509980)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_CreateTarget(string argParameters);
    }
}
