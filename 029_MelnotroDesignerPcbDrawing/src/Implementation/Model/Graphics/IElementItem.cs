using System;
using Melnotro.Designer.PcbDrawing.Implementation.Model.DataStructures;

namespace Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics
{
    /// <summary>
    /// A named element inside a document item (title, designator, component label...). Its Name is
    /// the key it is found by in its collection; Parent is the collection's owner.
    /// </summary>
    public interface IElementItem : INamed, IChildItem<IElementItemCollection, IElementItem>, IInternalDataOwner, IDisposable
    {
    }
}
