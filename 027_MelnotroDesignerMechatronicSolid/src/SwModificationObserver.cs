using System.ComponentModel.Composition;

namespace Melnotro.Designer.Mechatronic.SolidWorks.Plugin
{
    /// <summary>
    /// The modification observer SwHostingService imports (no part held the class). No file calls a member of it or says
    /// what it observes, so it only exports itself, for the hosting service's import to be satisfied.
    /// </summary>
    [Export]
    internal class SwModificationObserver
    {
    }
}
