/*
 * Pairs getters and setters for an info string and a soft-error flag with a Generate call, whose
 * bool argument chooses whether to write a file and whose bool result reports the outcome.
 */
namespace SCH {
    using System;
    using System.Runtime.InteropServices;
    
    
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface ICustomCore {
        
        [DispId(509975)]
        string GetInfo();
        
        [DispId(509976)]
        void SetInfo(string argValue);
        
        [DispId(509977)]
        bool GetDoSoftError();
        
        [DispId(509978)]
        void SetDoSoftError(bool argValue);
        
        [DispId(509979)]
        bool Generate(bool argdoWriteFile);
    }
}
