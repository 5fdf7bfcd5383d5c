/*
 * Handles program memory for an embedded project on a device over late-bound COM dispatch. Setup,
 * download and verify each take the project and a device object and report success as a bool.
 * Every member is hidden from the editor and takes untyped objects.
 */
namespace Embedded
{
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using EDP;
    
    
    #pragma warning disable 1591
    
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.GuidAttribute("00020400-0000-0000-C000-000000000046")]
    public interface IMemoryDownloader
    {
        [System.Runtime.InteropServices.DispIdAttribute(508794)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool DownloadProgramMemory(object argEmbeddedProject, object argNexusDevice);
        
        [System.Runtime.InteropServices.DispIdAttribute(508795)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool SetupProgramMemory(object argEmbeddedProject, object argNexusDevice);
        
        /// <summary>
        /// The time comes back as a double rather than a DateTime, so a caller must know its
        /// encoding before comparing it with other times.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(508796)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        double GetNewestFileDateTime(object argEmbeddedProject);
        
        [System.Runtime.InteropServices.DispIdAttribute(508797)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool VerifyProgramMemory(object argEmbeddedProject, object argNexusDevice);
    }
}
