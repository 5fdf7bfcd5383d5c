/*
 * Extends the net with a 64-bit signal length and a 64-bit routed length, plus two double delay
 * values. This interface only reads them.
 */
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;

namespace PCB;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_Net2 : IPCB_Net, IPCB_Group, IPCB_Primitive
{
    [DispId(521752)]
    long GetState_SignalLength();

    [DispId(521754)]
    long GetState_RoutedLength64();

    [DispId(524040)]
    double GetState_DelayTotal();

    [DispId(524041)]
    double GetState_SignalDelay();
}
