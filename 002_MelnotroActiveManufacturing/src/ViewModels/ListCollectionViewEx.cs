using System.Collections;
using System.Windows.Data;

namespace Melnotro.ActiveManufacturing.ViewModels
{
    /// <summary>
    /// The collection view of the DFM violations grid, grouped by the AppViewModel.
    /// </summary>
    public class ListCollectionViewEx : ListCollectionView
    {
        public ListCollectionViewEx(IList list) : base(list)
        {
        }
    }
}
