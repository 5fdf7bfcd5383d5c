/*
 * A device channel that handles JTag lines one bit at a time: TCK, TDO, TDI and TMS each have a
 * byte setter and getter, Write and Read take no arguments, and BufIO exchanges string data,
 * taking write-only and terminate flags.
 */
using System;
using System.Runtime.InteropServices;

namespace SCH
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IBitLevelJTagChannel : IDeviceChannel
    {
        [DispId(503869)]
        void SetTCK(byte argN);

        [DispId(503870)]
        void SetTDO(byte argN);

        [DispId(503871)]
        void SetTDI(byte argN);

        [DispId(503872)]
        void SetTMS(byte argN);

        [DispId(503873)]
        byte GetTCK();

        [DispId(503874)]
        byte GetTDO();

        [DispId(503875)]
        byte GetTDI();

        [DispId(503876)]
        byte GetTMS();

        [DispId(503877)]
        void Write();

        [DispId(503878)]
        void Read();

        [DispId(510857)]
        string BufIO(string argWData, bool argWriteOnly, bool argTerminate);
    }
}
