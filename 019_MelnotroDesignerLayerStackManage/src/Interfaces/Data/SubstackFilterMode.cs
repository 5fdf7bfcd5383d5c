/*
 * Chooses which substacks are listed: all of them, user ones (NonService) or managed ones
 * (Service).
 */
namespace Melnotro.Designer.LayerStackManager.Interfaces.Data {
    using System.ComponentModel;
    
    internal enum SubstackFilterMode {
        [Description("Show All Stacks")]
        All = 0,
        [Description("Show User Stacks")]
        NonService = 1,
        [Description("Show Managed Stacks")]
        Service = 2
    }
}
