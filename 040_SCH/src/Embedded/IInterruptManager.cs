/*
 * Reports interrupt masks as unsigned 32-bit values and moves the whole setting in and out as a
 * single string through Import_FromString and Export_ToString.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace Embedded
{
    [GuidAttribute("00020400-0000-0000-C000-000000000046"), InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IInterruptManager
    {
        [DispId(508595)]
        uint GetInterruptMask();

        [DispId(508596)]
        uint GetInterruptKindMask();

        [DispId(508597)]
        uint GetEdgeKindMask();

        [DispId(508598)]
        uint GetLevelKindMask();

        [DispId(508599)]
        void Import_FromString(
            string argString);

        [DispId(508600)]
        string Export_ToString();
    }
    
}
