/*
 * Declares dispatch-only COM contracts for JTAG ports. IJtagPort is the base, with descriptions,
 * initialisation, connection and scan checks, channel getters and per-signal board masks.
 * IJlinkPort and IJtagParallelPort extend it, one exposing a Jlink driver object and the other a
 * parallel port object. IJtagParallelPort_ChannelMapping reports one int mask for each JTAG
 * signal: TCK, TDO, TDI and TMS.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SCH
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IJlinkDriver
    {
        /// <summary>
        /// The handle is a uint, so it is 32 bits wide regardless of process bitness.
        /// </summary>
        [DispId(503880)]
        uint GetJlinkHandle();
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IJlinkPort : IJtagPort
    {
        /// <summary>
        /// The driver comes back as object, so callers must cast it before use.
        /// </summary>
        [DispId(503881)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetJlinkDriver();
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IJtagParallelPort_ChannelMapping
    {
        [DispId(503882)]
        int GetMask_TCK();

        [DispId(503883)]
        int GetMask_TDO();

        [DispId(503884)]
        int GetMask_TDI();

        [DispId(503885)]
        int GetMask_TMS();
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IJtagParallelPort : IJtagPort
    {
        [DispId(503879)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetParallelPort();
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IJtagPort
    {
        [DispId(503430)]
        string GetShortDescription();

        [DispId(503431)]
        string GetLongDescription();

        [DispId(503432)]
        bool InitializeJTagPort();

        [DispId(503433)]
        bool IsConnected();

        [DispId(503434)]
        bool IsConfigured();

        [DispId(503435)]
        bool Scan(bool argForceFullScan);

        /// <summary>
        /// Six Internal_ channel getters follow, one each for hard, soft and board JTAG, SPI, SPROM
        /// and GPIO. Each returns object.
        /// </summary>
        [DispId(503436)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetJTagChannel_Hard();

        [DispId(503437)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetJTagChannel_Soft();

        [DispId(503438)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetJTagChannel_Board();

        [DispId(503439)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetSPIChannel();

        [DispId(503440)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetSPROMChannel();

        [DispId(503441)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetGPIOChannel();

        /// <summary>
        /// These four board masks appear in the same TCK, TDO, TDI, TMS order as the four getters
        /// of IJtagParallelPort_ChannelMapping.
        /// </summary>
        [DispId(503442)]
        int GetBoardChannelMask_TCK();

        [DispId(503443)]
        int GetBoardChannelMask_TDO();

        [DispId(503444)]
        int GetBoardChannelMask_TDI();

        [DispId(503445)]
        int GetBoardChannelMask_TMS();

        [DispId(503446)]
        string GetUniqueId();

        [DispId(503447)]
        void EPM_CyclePort();
    }
}
