/*
 * Exposes a COM-visible factory whose InvokePluginFactory wraps the supplied DXP client in a new
 * AmfDxpModule and returns it as the plugin object.
 */
namespace CSharpPlugin
{
    using System.Runtime.InteropServices;

    using Melnotro.ActiveManufacturing.Plugin;
    using Melnotro.ActiveManufacturing.Plugin.DxpIntegration;

    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class PluginFactory : IPluginFactory
    {
        /// <inheritdoc />
        public object InvokePluginFactory(DXP.IClient client)
        {
            return new AmfDxpModule(client);
        }
    }
}
