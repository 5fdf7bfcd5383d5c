/*
 * Model-side element item collection with a read-only LinkedTextElementItem Title, mirroring the
 * view model's Title.
 */
using System.ComponentModel;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics.Items;
using Melnotro.Designer.PcbDrawing.Implementation.Commands;

namespace Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics
{
    public interface IElementItemCollectionDocumentItem : IElementItemCollection
    {
        LinkedTextElementItem Title { get; }
    }
}
