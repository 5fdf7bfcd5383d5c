/*
 * Gives the board layer list its own view model type. It passes every constructor argument through
 * to CollectionViewModel unchanged.
 */
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
    public class BoardLayersListViewModel : CollectionViewModel
    {
        public BoardLayersListViewModel(ICollectionSource owner, StateGroupCollection stateGroups = null, int collectionId = 0) 
            : base (owner, stateGroups, collectionId)
        {
        }
    }
}
