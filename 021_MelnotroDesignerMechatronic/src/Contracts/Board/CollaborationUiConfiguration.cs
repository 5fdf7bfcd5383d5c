using System;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// How a host sets up the collaboration UI: which application it is, which repository side it
    /// works on, whether designators are case sensitive, and a callback run once the UI is built.
    /// </summary>
    public class CollaborationUiConfiguration
    {
        public HostingApplicationType HostApplication { get; set; }
        public RepositoryDomain RepositoryDomain { get; set; }
        public bool BoardDataCaseSensitive { get; set; }
        public Action<object> UiPostInitialize { get; set; }
    }
}
