/*
 * A callback interface with one hidden member that receives processor information as an untyped
 * object on a configuration change event.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace Embedded
{
    [GuidAttribute("00020400-0000-0000-C000-000000000046"), InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IToolchainManagerConfigurationListener
    {
        [DispId(508631)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void Event_ConfigurationChange(
            object argProcessorInfo);

    }
    
}
