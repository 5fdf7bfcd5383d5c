/*
 * Base data contract for document items that hold child element items. FillData converts each
 * child through the ElementItemData dispatch, drops null results, then fills the base item fields.
 * FillObject fills the base fields first, then rebuilds each stored child in order and adds the
 * non-null ones.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

[DataContract]
internal abstract class ElementCollectionDocumentItemData: DrawingDocumentItemData
{
    [DataMember]
    public IEnumerable<ElementItemData> ElementItems { get; set; }

    public static void FillData(ElementCollectionDocumentItemData data, ElementCollectionDocumentItem obj, IFillDataEnvironment environment)
    {
        data.ElementItems = obj.Children.Select(item => item.ToData(environment)).Where(itemData => itemData != null).ToArray();
        // The cast selects the base DrawingDocumentItemData overload. Without it, this call would
        // resolve to this same method and recurse.
        FillData(data, (DrawingDocumentItem)obj, environment);
    }

    protected override void FillObject(DrawingDocumentItem obj, IFillObjectEnvironment environment)
    {
        base.FillObject(obj, environment);

        var result = ((ElementCollectionDocumentItem) obj);

        if (ElementItems != null)
        {
            foreach (var itemData in ElementItems)
            {
                var graphicsItemElementItem = itemData.ToObject(environment);
                if (graphicsItemElementItem != null)
                {
                    result.AddChild(graphicsItemElementItem);
                }
            }
        }
    }
}
