/*
 * Looks up an IComponentConfigurator by name through IConfiguratorManager and returns it. The
 * result is null when the manager returns nothing or an object that is not an
 * IComponentConfigurator.
 */
namespace SCH
{
    /// <summary>
    /// NODOC GLOBALHELPERSTART
    /// </summary>
    public static class IConfiguratorManagerHelper
    {
        public static IComponentConfigurator GetConfigurator(this IConfiguratorManager configuratormanagerIntf, System.String argConfiguratorName)
        {
            object obj = configuratormanagerIntf.Internal_GetConfigurator(argConfiguratorName);
            return obj as IComponentConfigurator;
        }
    }
    /// <summary>
    /// NODOC GLOBALHELPEREND
    /// </summary>
}
