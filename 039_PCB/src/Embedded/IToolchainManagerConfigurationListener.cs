/*
 * A single late-bound dispatch callback, hidden from the editor, that reports a configuration
 * change with the processor information as an untyped object and returns nothing.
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
    public interface IToolchainManagerConfigurationListener
    {
        [System.Runtime.InteropServices.DispIdAttribute(508631)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void Event_ConfigurationChange(object argProcessorInfo);
    }
}
