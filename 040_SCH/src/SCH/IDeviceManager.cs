/*
 * Looks up devices by name, ID code, vendor, family or device type. Browse results such as vendor,
 * family and device lists come back as single strings. Device objects, device information and
 * sub-managers come back untyped from hidden Internal_ getters, and a device object is handed back
 * with ReleaseDevice. Initialize reports setup success as a bool, and GetDeviceCachedInfo returns
 * its details through an out parameter.
 */
namespace SCH {

    using System;
    using System.Runtime.InteropServices;
    using System.ComponentModel;
    
    
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IDeviceManager {
        
        [DispId(503999)]
        bool Initialize();
        
        [DispId(504000)]
        void _Finalize();
        
        [DispId(504001)]
        string ChoosePhysicalDevice(string argDeviceName, string argFilterParameters);
        
        [DispId(504002)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetDeviceInformation(string argDeviceName);
        
        [DispId(504003)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetDeviceFromDeviceId(string argnId);
        
        /// <summary>
        /// A bool check by device name that sits beside Internal_GetDevice, which returns the
        /// device itself as an untyped object.
        /// </summary>
        [DispId(504004)]
        bool CanGetDevice(string argDeviceName);
        
        [DispId(504005)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetDevice(string argDeviceName);
        
        [DispId(504006)]
        string GetDeviceNamesForIdCode(uint argIdCode);
        
        [DispId(504007)]
        bool AreDevicesPinCompatible(string argDeviceName1, string argDeviceName2);
        
        [DispId(504008)]
        string GetDefaultDevice();
        
        [DispId(504009)]
        void SetDefaultDevice(string argDeviceName);
        
        [DispId(504010)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void ReleaseDevice(object argNexusDevice);
        
        [DispId(504011)]
        string GetAllVendors();
        
        [DispId(504012)]
        string GetFamiliesForVendor(string argVendor);
        
        [DispId(504013)]
        string GetDevicesForFamily(string argFamily);
        
        [DispId(504014)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetDeviceFamilyManager();
        
        [DispId(504015)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetGenericDeviceManager();
        
        [DispId(504016)]
        string GetFamiliesForDeviceType(string argDeviceType);
        
        /// <summary>
        /// Compares two uint ID codes, the same type that IDeviceInformation.GetIdCode returns, and
        /// gives a bool.
        /// </summary>
        [DispId(504017)]
        bool CompareIdCodes(uint argIdCodeA, uint argIdCodeB);
        
        /// <summary>
        /// Gives two results: a bool, and an IDeviceCachedInformation through the out parameter;
        /// unlike the Internal_ getters, this one is typed.
        /// </summary>
        [DispId(508093)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool GetDeviceCachedInfo(string argDeviceName, out IDeviceCachedInformation argInformation);
    }
}
