/*
 * Contract that builds presenter collections keyed by an int collection id. It writes a
 * presenter's changed property back to its model, with the full presenter collection passed as
 * context.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using System.Collections.Generic;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
    public interface ICollectionSource
    {
        ICollection<CollectionItemPresenterBase> BuildItemPresenters(int collectionId);

        void UpdateItemModel(int collectionId, CollectionItemPresenterBase item, string propertyName, ICollection<CollectionItemPresenterBase> presenters);
    }
}
