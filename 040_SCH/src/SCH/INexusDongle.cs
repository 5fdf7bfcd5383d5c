/*
 * Declares a dispatch interface for low-level JTAG traffic through a dongle. It writes TCK, TMS
 * and TDI values bit by bit or as a buffer, and reads TDO back as a bit or a buffer. Other calls
 * flush pending writes, select a chain, set a tick count and attach a driver object.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SCH;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface INexusDongle
{
    /// <summary>
    /// The argReadTdo flag asks for TDO to be captured; ND_JTAG_ReadBit and ND_JTAG_ReadBuf return
    /// data through ref arguments, leaving the int return for a status.
    /// </summary>
    [DispId(510380)]
    int ND_JTAG_Write(byte argTCK, byte argTMS, byte argTDI, bool argReadTdo);
    [DispId(510381)]
    int ND_JTAG_ReadBit(ref byte argTDO);
    [DispId(510382)]
    int ND_JTAG_ReadBuf(ref string argData);
    [DispId(510383)]
    int ND_FlushWrite(bool argWantTdo);
    [DispId(510384)]
    void ND_SelectJtagChain(int argJTAGChain);
    [DispId(510385)]
    void ND_SetJtagTicks(int argJtagTicks);
    [DispId(510386)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void ND_InitWithDriver(object argDriver);
    [DispId(510387)]
    int ND_JTAG_WriteBuf(string argData);
}
