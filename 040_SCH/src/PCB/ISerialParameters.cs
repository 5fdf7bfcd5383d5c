/*
 * Reads serial port settings through late-bound IDispatch getters: parity, data bits, stop bits,
 * baud and handshaking. Each is returned as its own enum type rather than as a raw number.
 */
namespace PCB;

using System;
using System.Runtime.InteropServices;

// Interface ISerialParameters
[Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface ISerialParameters
{
    [DispId(504395)]
    TParity GetParity();

    [DispId(504397)]
    TDataBits GetDataBits();

    [DispId(504399)]
    TStopBits GetStopBits();

    [DispId(504401)]
    TBaud GetBaud();

    [DispId(504403)]
    THandshaking GetHandShaking();
}
