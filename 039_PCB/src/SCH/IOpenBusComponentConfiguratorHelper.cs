/*
 * Hands an ISch_Component to an IOpenBusComponentConfigurator's AutoUpdateConfiguration as a plain
 * object reference; nothing is returned, so success or failure is not visible through this
 * wrapper.
 */
namespace SCH
{
    /// <summary>
    /// NODOC GLOBALHELPERSTART
    /// </summary>
    public static class IOpenBusComponentConfiguratorHelper
    {
        public static void AutoUpdateConfiguration(this IOpenBusComponentConfigurator openbuscomponentconfiguratorIntf, ISch_Component argSchComponent)
        {
            object _argSchComponent = (object)argSchComponent;
            openbuscomponentconfiguratorIntf.AutoUpdateConfiguration(_argSchComponent);
        }
    }
    /// <summary>
    /// NODOC GLOBALHELPEREND
    /// </summary>
}
