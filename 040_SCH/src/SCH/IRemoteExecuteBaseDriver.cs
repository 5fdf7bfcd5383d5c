/*
 * Declares a late-bound COM interface holding settings for a remote driver. The device title,
 * vendor name, device name and file name are strings, and the base, main entry, parameter and data
 * addresses are 32-bit uints, each with a setter and a matching getter. It also has six read-only
 * flags for enabled, initialized, driver loaded, driver installed, preserve state and abort.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime;
using System.Runtime.Versioning;
using DXP;
using SCH;
using PCB;

namespace SCH
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IRemoteExecuteBaseDriver
    {
        /// <summary>
        /// The eight setters here come before all the getters and have their own DispIds, 0x7c30f
        /// to 0x7c316. Each setter is matched with a getter later in the list.
        /// </summary>
        [DispId(0x7c30f)]
        void SetRemoteDriverDeviceTitle(string argDeviceTitle);
        [DispId(0x7c310)]
        void SetRemoteDriverVendorName(string argVendorName);
        [DispId(0x7c311)]
        void SetRemoteDriverDeviceName(string argDeviceName);
        [DispId(0x7c312)]
        void SetRemoteDriverFileName(string argFileName);
        /// <summary>
        /// The four addresses are uint on both the setter and the getter, so each is limited to 32
        /// bits.
        /// </summary>
        [DispId(0x7c313)]
        void SetRemoteDriverBaseAddress(uint argBaseAddress);
        [DispId(0x7c314)]
        void SetRemoteDriverMainEntryPoint(uint argMainEntryAddress);
        [DispId(0x7c315)]
        void SetRemoteDriverParamBaseAddress(uint argParamAddress);
        [DispId(0x7c316)]
        void SetRemoteDriverDataBaseAddress(uint argDataAddress);
        [DispId(0x7c317)]
        string GetRemoteDriverDeviceTitle();
        [DispId(0x7c318)]
        string GetRemoteDriverDeviceName();
        [DispId(0x7c319)]
        string GetRemoteDriverVendorName();
        [DispId(0x7c31a)]
        string GetRemoteDriverFileName();
        [DispId(0x7c31b)]
        uint GetRemoteDriverBaseAddress();
        [DispId(0x7c31c)]
        uint GetRemoteDriverMainEntryPoint();
        [DispId(0x7c31d)]
        uint GetRemoteDriverParamBaseAddress();
        [DispId(0x7c31e)]
        uint GetRemoteDriverDataBaseAddress();
        /// <summary>
        /// The GetInternal flags have no setters on this interface, so callers can only read them
        /// here.
        /// </summary>
        [DispId(0x7c31f)]
        bool GetInternalIsEnabled();
        [DispId(0x7c320)]
        bool GetInternalIsInitialized();
        [DispId(0x7c321)]
        bool GetInternalIsDriverLoaded();
        [DispId(0x7c322)]
        bool GetInternalIsDriverInstalled();
        [DispId(0x7c323)]
        bool GetInternalPreserveState();
        [DispId(0x7c324)]
        bool GetInternalAbort();
    }
}
