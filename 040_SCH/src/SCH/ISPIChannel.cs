/*
 * Declares a late-bound COM interface, based on IDeviceChannel, for an SPI channel. It sets the
 * data, clock and select pins, reads the data pin, and sends bytes, both one-way and with a byte
 * read back. It also sends 24-bit or 32-bit addresses, waits one bit delay, and selects a device
 * by board and device address.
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
    public interface ISPIChannel : IDeviceChannel
    {
        /// <summary>
        /// Pin numbers are given as byte, so each is limited to 0 to 255.
        /// </summary>
        [DispId(0x7af3c)]
        void SPI_SetDataPin(byte argN);
        [DispId(0x7af3d)]
        void SPI_SetClockPin(byte argN);
        [DispId(0x7af3e)]
        void SPI_SetSelectPin(byte argN);
        [DispId(0x7af3f)]
        byte SPI_GetDataPin();
        [DispId(0x7af40)]
        void SPI_SendByte(byte argDataByte);
        /// <summary>
        /// SPI_SendReceiveByte returns a byte, while SPI_SendByte sends one and returns nothing.
        /// </summary>
        [DispId(0x7af41)]
        byte SPI_SendReceiveByte(byte argDataByte);
        /// <summary>
        /// Both address senders take a signed int. The only difference is in the name, 24 or 32.
        /// </summary>
        [DispId(0x7af42)]
        void SPI_SendAddress24(int argAddress);
        [DispId(0x7af43)]
        void SPI_SendAddress32(int argAddress);
        [DispId(0x7af44)]
        void SPI_BitDelay();
        [DispId(0x7af45)]
        bool SPI_SelectDevice(byte argBoardAddress, byte argDeviceAddress);
    }
}
