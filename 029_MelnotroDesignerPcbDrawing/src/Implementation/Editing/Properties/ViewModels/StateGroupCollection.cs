using Melnotro.Designer.PcbDrawing.Interfaces.Preferences;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
    /// <summary>
    /// The expand/collapse state of a properties page's groups, by group name; the states are kept by the
    /// view group service per primitive class, so they survive the page.
    /// </summary>
    public class StateGroupCollection
    {
        private readonly string primitiveClass;
        private readonly IViewGroupService viewGroupService;

        public StateGroupCollection(string primitiveClass, IViewGroupService viewGroupService)
        {
            this.primitiveClass = primitiveClass;
            this.viewGroupService = viewGroupService;
        }

        public StateGroupDefenition this[string groupName] => viewGroupService.GetOrAddStateGroupDefenitionByName(primitiveClass, groupName);
    }
}
