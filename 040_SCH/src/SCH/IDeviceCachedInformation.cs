/*
 * Holds a device's descriptive fields, and every member is a getter. Text comes back as strings
 * and the two ID codes as uint. IDeviceManager.GetDeviceCachedInfo hands objects of this type back
 * through its out parameter.
 */
namespace SCH {
    using System;
    using System.Runtime.InteropServices;
    
    
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IDeviceCachedInformation {
        
        [DispId(508073)]
        string GetNexusPath();
        
        [DispId(508075)]
        string GetVendor();
        
        [DispId(508077)]
        string GetFamily();
        
        [DispId(508079)]
        string GetDeviceName();
        
        [DispId(508081)]
        string GetDisplayName();
        
        [DispId(508083)]
        string GetDeviceType();
        
        [DispId(508085)]
        uint GetIdCode();
        
        /// <summary>
        /// Gives a masked form of the ID code as a separate value from the raw code returned by
        /// GetIdCode.
        /// </summary>
        [DispId(508087)]
        uint GetMaskedIdCode();
        
        [DispId(508089)]
        string GetBaseName();
        
        [DispId(508091)]
        string GetPackageName();
    }
}
