/*
 * Holds a device's memory map as architecture sections and logical sections, plus default ROM, RAM
 * and flash logical sections. Each list is counted with a uint getter and read by uint index
 * through a hidden Internal_ getter that returns object. The three Add methods take untyped
 * objects and return int.
 */
namespace SCH {

    using System;
    using System.Runtime.InteropServices;
    using System.ComponentModel;
    
    
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IDeviceMemoryInformation {
        
        [DispId(503938)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetDefaultROMLogicalSection();
        
        [DispId(503939)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetDefaultRAMLogicalSection();
        
        [DispId(503940)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetDefaultFlashLogicalSection();
        
        [DispId(503941)]
        uint GetArchitectureSectionCount();
        
        [DispId(503942)]
        uint GetLogicalSectionCount();
        
        [DispId(503943)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetLogicalSection(uint argIndex);
        
        [DispId(503944)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetArchitectureSection(uint argIndex);
        
        [DispId(503945)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int AddArchitectureSection(object argNewMap);
        
        [DispId(503946)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int AddLogicalSection(object argNewMap);
        
        /// <summary>
        /// Sits beside AddArchitectureSection and AddLogicalSection with the same shape, taking an
        /// object and returning an int.
        /// </summary>
        [DispId(503947)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int AddDefaultSection(object argNewMap);
    }
}
