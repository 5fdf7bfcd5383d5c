/*
 * Read-only dispatch interface of five string getters describing a device's processor family,
 * architecture, core, tool chain and tool chain target.
 */
using System.Runtime.InteropServices;

namespace SCH;

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IDeviceProcessorInformation
{
    [DispId(503886)]
    string GetDeviceProcessorFamilyString();

    [DispId(503887)]
    string GetDeviceProcessorArchString();

    [DispId(503888)]
    string GetDeviceProcessorCoreString();

    [DispId(503889)]
    string GetDeviceProcessorToolChainTargetString();

    [DispId(503890)]
    string GetDeviceProcessorToolChainString();
}
