/*
 * Gets a J-Link port's driver, casting the port's object result to IJlinkDriver with as so that
 * any other type becomes null.
 */
namespace SCH
{
    public static class IJlinkPortHelper
    {
        public static SCH.IJlinkDriver GetJlinkDriver(this SCH.IJlinkPort jlinkportIntf)
        {
            object dmproxy_result = jlinkportIntf.Internal_GetJlinkDriver();
            return dmproxy_result as SCH.IJlinkDriver;
        }
    }
}
