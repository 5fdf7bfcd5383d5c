namespace CSharpPlugin;

/// <summary>
/// The entry point the host calls to create the plugin.
/// </summary>
public interface IPluginFactory
{
    /// <summary>
    /// Return the plugin object. DXP object should be passed in when calling any plugin interface functions.
    /// </summary>
    /// <param name="client">DXP object</param>
    /// <returns>Plugin object. Should be backforth converted to/from exact interface to interact</returns>
    object InvokePluginFactory(DXP.IClient client);
}
