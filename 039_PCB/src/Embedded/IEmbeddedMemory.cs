/*
 * Exposes one embedded memory over late-bound COM dispatch. It gives text facts such as name, type
 * and configuration, address and size as 64-bit numbers, whether the memory is external, and a hex
 * file name for a given project. Configuration entries are read one at a time, using
 * GetMemConfigCount with GetIndexedMemConfig.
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
    public interface IEmbeddedMemory
    {
        [System.Runtime.InteropServices.DispIdAttribute(508601)]
        string GetName();
        
        [System.Runtime.InteropServices.DispIdAttribute(508602)]
        string GetMemType();
        
        [System.Runtime.InteropServices.DispIdAttribute(508603)]
        string GetMemConfig();
        
        [System.Runtime.InteropServices.DispIdAttribute(508604)]
        int GetMemConfigCount();
        
        /// <summary>
        /// Success comes back as a bool and the entry through four ref parameters, so the caller
        /// must pass variables that are already assigned. The name returns as text; address, value
        /// and size return as longs.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(508605)]
        bool GetIndexedMemConfig(int argnIndex, ref string argName, ref long argnAddress, ref long argValue, ref long argSize);
        
        [System.Runtime.InteropServices.DispIdAttribute(508606)]
        string GetMatchedPhysicalMemName();
        
        [System.Runtime.InteropServices.DispIdAttribute(508607)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetInterrupts();
        
        [System.Runtime.InteropServices.DispIdAttribute(508608)]
        bool GetIsExternal();
        
        [System.Runtime.InteropServices.DispIdAttribute(508609)]
        long GetAddressAsInt();
        
        [System.Runtime.InteropServices.DispIdAttribute(508610)]
        long GetSizeAsInt();
        
        /// <summary>
        /// The project is passed untyped, so the file name depends on whichever project object the
        /// caller supplies.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(508611)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        string GetHexFileName(object argEmbeddedProject);
    }
}
