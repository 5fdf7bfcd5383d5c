/*
 * Describes one section of a device's memory architecture through matching get/set pairs for its
 * bus, address range, width, mapped-I/O flag and labels. Logical sections are attached under it
 * with AddLogicalSection and read back by index with GetChildMapCount and Internal_GetChildMap.
 */
namespace SCH {

    using System;
    using System.Runtime.InteropServices;
    using System.ComponentModel;
    
    
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IDeviceMemoryArchitectureSection {
        
        [DispId(503917)]
        uint GetDeviceMemoryIndex();
        
        [DispId(503918)]
        string GetBusName();
        
        [DispId(503919)]
        string GetDescription();
        
        [DispId(503920)]
        string GetBusType();
        
        /// <summary>
        /// Start address and size are both uint, so their sum can exceed what a uint holds. For
        /// example, start 0xFFFF0000 plus size 0x20000 passes 0xFFFFFFFF, and any end-address
        /// arithmetic must allow for that.
        /// </summary>
        [DispId(503921)]
        uint GetStartAddress();
        
        [DispId(503922)]
        uint GetSize();
        
        [DispId(503923)]
        bool GetIsMappedIO();
        
        [DispId(503924)]
        uint GetAddressWidth();
        
        [DispId(503925)]
        string GetDesignator();
        
        [DispId(503926)]
        void SetDeviceMemoryIndex(uint argValue);
        
        [DispId(503927)]
        void SetBusName(string argValue);
        
        [DispId(503928)]
        void SetDescription(string argValue);
        
        [DispId(503929)]
        void SetBusType(string argValue);
        
        [DispId(503930)]
        void SetStartAddress(uint argValue);
        
        [DispId(503931)]
        void SetSize(uint argValue);
        
        [DispId(503932)]
        void SetAddressWidth(uint argValue);
        
        [DispId(503933)]
        void SetIsMappedIO(bool argValue);
        
        [DispId(503934)]
        void SetDesignator(string argValue);
        
        /// <summary>
        /// Takes the new map as an untyped object and returns an int, while the child count and
        /// index use uint.
        /// </summary>
        [DispId(503935)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int AddLogicalSection(object argNewMap);
        
        [DispId(503936)]
        uint GetChildMapCount();
        
        [DispId(503937)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetChildMap(uint argIndex);
    }
}
