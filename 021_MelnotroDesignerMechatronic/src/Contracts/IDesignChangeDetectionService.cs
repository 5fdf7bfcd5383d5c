/*
 * Compares a new design against an old one, for board or multiboard data, and returns the
 * differences as a list of change view models.
 */
using System.Collections.Generic;
using Melnotro.Designer.Mechatronic.Contracts.Design.Changes;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    public interface IDesignChangeDetectionService
    {
        List<DesignChangeItemsViewModel> DetectDesignChanges(IDesignData newDesign, IDesignData oldDesign);
        List<DesignChangeItemsViewModel> DetectMbaDesignChanges(IMbaDesignData newDesign, IMbaDesignData oldDesign);
    }
}
