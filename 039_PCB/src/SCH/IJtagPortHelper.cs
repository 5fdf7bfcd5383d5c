/*
 * Hands out the channels of a JTAG port: three IJTagChannel getters for the hard, soft and board
 * channels, plus getters for the SPI, SPROM and GPIO channels. Each calls its own Internal_ member
 * on the port and casts the object with as, so a null or differently typed result comes back as
 * null instead of throwing.
 */
namespace SCH
{
    public static class IJtagPortHelper
    {
        public static SCH.IJTagChannel GetJTagChannel_Hard(this SCH.IJtagPort jtagportIntf)
        {
            object dmproxy_result = jtagportIntf.Internal_GetJTagChannel_Hard();
            return dmproxy_result as SCH.IJTagChannel;
        }

        public static SCH.IJTagChannel GetJTagChannel_Soft(this SCH.IJtagPort jtagportIntf)
        {
            object dmproxy_result = jtagportIntf.Internal_GetJTagChannel_Soft();
            return dmproxy_result as SCH.IJTagChannel;
        }

        public static SCH.IJTagChannel GetJTagChannel_Board(this SCH.IJtagPort jtagportIntf)
        {
            object dmproxy_result = jtagportIntf.Internal_GetJTagChannel_Board();
            return dmproxy_result as SCH.IJTagChannel;
        }

        /// <summary>
        /// The last three getters return different channel interfaces, so their results cannot be
        /// used where an IJTagChannel is expected.
        /// </summary>
        public static SCH.ISPIChannel GetSPIChannel(this SCH.IJtagPort jtagportIntf)
        {
            object dmproxy_result = jtagportIntf.Internal_GetSPIChannel();
            return dmproxy_result as SCH.ISPIChannel;
        }

        public static SCH.ISPROMChannel GetSPROMChannel(this SCH.IJtagPort jtagportIntf)
        {
            object dmproxy_result = jtagportIntf.Internal_GetSPROMChannel();
            return dmproxy_result as SCH.ISPROMChannel;
        }

        public static SCH.IGPIOChannel GetGPIOChannel(this SCH.IJtagPort jtagportIntf)
        {
            object dmproxy_result = jtagportIntf.Internal_GetGPIOChannel();
            return dmproxy_result as SCH.IGPIOChannel;
        }
    }
}
