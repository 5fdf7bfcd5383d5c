/*
 * Declares a board design service for the CAD host that raises DesignChanged and looks up the
 * assembly component for a board designator.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using SolidWorks.Interop.sldworks;

namespace Melnotro.Designer.Mechatronic.SolidWorks.Plugin
{
    public interface ISwBoardDesignService : IBoardDesignService, IApplicationSpecific
    {
        event SwDesignChangedHandler DesignChanged;

        SwAssemblyComponent GetSwComponentForBoardComponent(SwBoardContext boardContext, string designator);
    }
}
