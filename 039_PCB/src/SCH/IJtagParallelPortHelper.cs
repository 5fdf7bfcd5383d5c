/*
 * Gets the EDP parallel port behind a JTAG parallel port, casting the object from
 * Internal_GetParallelPort with as so that a result of another type reads as null.
 */
namespace SCH
{
    public static class IJtagParallelPortHelper
    {
        public static EDP.IParallelPort GetParallelPort(this SCH.IJtagParallelPort jtagparallelportIntf)
        {
            object dmproxy_result = jtagparallelportIntf.Internal_GetParallelPort();
            return dmproxy_result as EDP.IParallelPort;
        }
    }
}
