/*
 * COM-visible entry point that builds the plugin's server module around the given client, logging
 * start-up and logging, then rethrowing, any construction failure so the caller still sees it.
 */
using DXP;
using System.Runtime.InteropServices;
using Melnotro.Galvaria.Plugin.Infrastructure;

// ReSharper disable CheckNamespace

namespace CSharpPlugin
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class PluginFactory : IPluginFactory
    {
        public object? InvokePluginFactory(IClient client)
        {
            try
            {
                Logger.Info("Galvaria extension initializing...");
                return new Melnotro.Galvaria.Plugin.GalvariaServerModule(client);
            }
            catch(Exception ex)
            {
                Logger.Fatal(ex);
                throw;
            }
           
        }
    }
}
