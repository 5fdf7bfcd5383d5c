/*
 * Creates a new generator module for the host client each time InvokePluginFactory is called.
 */
using PCB;
using System.Windows.Forms;
using DXP;
using Melnotro;
using Melnotro.Ipc2581;
using Melnotro.Ipc2581.Configuration;

namespace Melnotro.Ipc2581
{
    public class PluginFactory
    {
        public object InvokePluginFactory(IClient client)
        {
            return new GeneratorModule(client);
        }
    }
}
