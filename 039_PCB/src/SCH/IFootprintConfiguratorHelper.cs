/*
 * Passes an encoded parameter string and a PCB.IPCB_Component to an IFootprintConfigurator's
 * CreateFootprint, upcasting the component to object, and returns the configurator's Boolean
 * result without change.
 */
namespace SCH
{
    /// <summary>
    /// NODOC GLOBALHELPERSTART
    /// </summary>
    public static class IFootprintConfiguratorHelper
    {
        public static System.Boolean CreateFootprint(this IFootprintConfigurator footprintconfiguratorIntf, System.String argEncodedParamString, PCB.IPCB_Component argComponent)
        {
            object _argComponent = (object)argComponent;
            System.Boolean Result = footprintconfiguratorIntf.CreateFootprint(argEncodedParamString, _argComponent);
            return Result;
        }
    }
    /// <summary>
    /// NODOC GLOBALHELPEREND
    /// </summary>
}
