/*
 * Supplies the application name for a Melnotro portal notification through one DispId-bound call.
 */
using System.Runtime.InteropServices;
namespace DXP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDataForMelnotroPortalNotification
{
    [DispId(738)]
    string GetApplicationName();
}
