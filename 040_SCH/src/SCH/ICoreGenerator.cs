/*
 * Declares one dispatch method, GenerateModule, which takes its settings as a single parameter
 * string and returns a bool for the outcome.
 */
namespace SCH {
    using System;
    using System.Runtime.InteropServices;
    
    
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface ICoreGenerator {
        
        [DispId(509010)]
        bool GenerateModule(string argParams);
    }
}
