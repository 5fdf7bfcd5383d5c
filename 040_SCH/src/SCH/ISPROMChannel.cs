/*
 * Declares a late-bound COM interface, based on IDeviceChannel, for an SPROM channel. It reads and
 * writes single bytes at int addresses, selects a device by board and device address, and gives a
 * page size.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime;
using System.Runtime.Versioning;
using DXP;
using SCH;
using PCB;

namespace SCH
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISPROMChannel : IDeviceChannel
    {
        /// <summary>
        /// Every read or write moves only one byte at a time.
        /// </summary>
        [DispId(0x7af46)]
        byte SPROM_ReadByte(int argAddress);
        [DispId(0x7af47)]
        void SPROM_WriteByte(int argAddress, byte argData);
        [DispId(0x7af48)]
        bool SPROM_SelectDevice(byte argBoardAddress, byte argDeviceAddress);
        [DispId(0x7af49)]
        int SPROM_PageSize();
    }
}
