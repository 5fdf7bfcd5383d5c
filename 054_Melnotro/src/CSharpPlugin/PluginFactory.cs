// The part's plug-in factory (no file held it), as the other plug-ins have it: the host calls it once and keeps
// the server module it returns.
using DXP;
using Melnotro.Designer.EdmdCollaboration;

namespace CSharpPlugin
{
    public class PluginFactory
    {
        public object InvokePluginFactory(IClient client)
        {
            return new EdmdCollaborationModule(client);
        }
    }
}
