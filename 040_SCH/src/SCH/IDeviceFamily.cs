/*
 * Holds a device family's settings as keyed values of three types: string, boolean and integer.
 * Each type has its own value lookup, key count, key-by-index getter and validity check. A caller
 * can list keys by pairing a count getter with its index getter, or test a key with the matching
 * IsKeyValidFor method before reading its value.
 */
namespace SCH {
    using System;
    using System.Runtime.InteropServices;
    
    
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IDeviceFamily {
        
        [DispId(503982)]
        string GetFamilyName();
        
        [DispId(503983)]
        string GetStringValueByKey(string argKey);
        
        [DispId(503984)]
        bool GetBooleanValueByKey(string argKey);
        
        [DispId(503985)]
        int GetIntegerValueByKey(string argKey);
        
        [DispId(503986)]
        int GetIntegerKeyCount();
        
        [DispId(503987)]
        int GetBooleanKeyCount();
        
        [DispId(503988)]
        int GetStringKeyCount();
        
        [DispId(503989)]
        string GetIntegerKey(int argIndex);
        
        [DispId(503990)]
        string GetBooleanKey(int argIndex);
        
        [DispId(503991)]
        string GetStringKey(int argIndex);
        
        [DispId(503992)]
        bool IsKeyValidForString(string argKey);
        
        [DispId(503993)]
        bool IsKeyValidForBoolean(string argKey);
        
        [DispId(503994)]
        bool IsKeyValidForInteger(string argKey);
    }
}
