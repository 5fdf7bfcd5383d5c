/*
 * Ties one device to the objects around it: its process, download, verify and two further flows,
 * its Nexus device and core, its JTAG device and its projects. Each of these comes out as an
 * untyped object from a hidden Internal_ getter. Plain members give names, descriptions and two
 * separate indices. AnyFlowsRunning reports whether some flow is busy.
 */
namespace SCH {

    using System;
    using System.Runtime.InteropServices;
    using System.ComponentModel;
    
    
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IDeviceLink {
        
        [DispId(504077)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_ProcessFlow();
        
        [DispId(504078)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_DownloadFlow();
        
        /// <summary>
        /// Returns one bool for all flows, so a caller learns only whether some flow is busy, not
        /// which one.
        /// </summary>
        [DispId(504079)]
        bool AnyFlowsRunning();
        
        [DispId(504080)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetNexusDevice();
        
        [DispId(504081)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetNexusCore();
        
        [DispId(504082)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetProject();
        
        [DispId(504083)]
        string GetConfiguration();
        
        [DispId(504084)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetJTAGDevice();
        
        [DispId(504085)]
        string GetDeviceName();
        
        [DispId(504086)]
        string GetUniqueDescription();
        
        /// <summary>
        /// GetIndex and GetJTAGIndex are separate positions, and neither is derived from the other
        /// on this interface.
        /// </summary>
        [DispId(504087)]
        int GetIndex();
        
        [DispId(504088)]
        int GetJTAGIndex();
        
        [DispId(504089)]
        string GetShortDescription();
        
        /// <summary>
        /// Renames the device; this is the only setter on the interface.
        /// </summary>
        [DispId(504090)]
        void SetDeviceName(string argDeviceName);
        
        [DispId(504091)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetFPGAProject();
        
        [DispId(504092)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_VerifyFlow();
        
        [DispId(504093)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_SubversionFlow();
        
        [DispId(504094)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_VaultFlow();
    }
}
