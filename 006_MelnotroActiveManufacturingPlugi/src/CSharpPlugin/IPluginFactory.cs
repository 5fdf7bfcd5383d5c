/*
 * Contract for building a plugin object from the supplied client.
 */
using DXP;

namespace CSharpPlugin
{
    public interface IPluginFactory
    {
        object InvokePluginFactory(IClient client);
    }
}
