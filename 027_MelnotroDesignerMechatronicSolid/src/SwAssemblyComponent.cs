/*
 * Bundles an assembly component with the name of its board region and that region's assembly
 * component; all three values are set once by the constructor and are read-only afterwards.
 */
using SolidWorks.Interop.sldworks;

namespace Melnotro.Designer.Mechatronic.SolidWorks.Plugin
{
    public class SwAssemblyComponent
    {
        public SwAssemblyComponent(string boardRegionName, Component2 boardRegionAssembly, Component2 component)
        {
            this.BoardRegionName = boardRegionName;
            this.BoardRegionAssembly = boardRegionAssembly;
            this.Component = component;
        }

        public string BoardRegionName { get; }
        public Component2 BoardRegionAssembly { get; }
        public Component2 Component { get; }

    }
}
