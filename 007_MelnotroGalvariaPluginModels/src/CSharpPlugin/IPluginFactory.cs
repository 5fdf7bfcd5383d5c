/*
 * Declares a factory contract that turns an IClient into a plugin object.
 */
using DXP;

namespace CSharpPlugin
{
	public interface IPluginFactory
	{
        object InvokePluginFactory(IClient client);
	}
}
