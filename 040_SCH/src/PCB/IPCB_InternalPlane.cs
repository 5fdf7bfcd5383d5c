/*
 * Adds a pull-back distance and a net name to a layer that is also an electrical, physical and
 * base layer object, each with its own getter and setter.
 */
using System.Runtime.InteropServices;


namespace PCB
{
	[Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_InternalPlane : IPCB_ElectricalLayer, IPCB_PhysicalLayer, IPCB_LayerObject
    {
        [DispId(0x7B584)] int GetState_PullBackDistance();
        [DispId(0x7B585)] string GetState_NetName();
        [DispId(0x7B588)] void SetState_PullBackDistance(int argDist);
        [DispId(0x7B589)] void SetState_NetName(string argName);
    }
}
