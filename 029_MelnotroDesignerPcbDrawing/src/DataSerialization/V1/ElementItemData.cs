/*
 * Abstract base for serialized element items, holding only Name. The KnownType attributes let
 * DataContractSerializer read the two subclasses through base-typed members such as ElementItems.
 * The ToData extension picks the matching subclass converter from the item's runtime type.
 */
using System;
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics.Items;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

[DataContract(Name = "ElementItemData")]
[KnownType(typeof(LinkedTextElementItemData))]
[KnownType(typeof(BoardComponentElementItemData))]
internal abstract class ElementItemData
{   
    [DataMember]
    public string Name { get; set; }

    public abstract IElementItem ToObject(IFillObjectEnvironment environment);
}

internal static class ElementItemDataExtensions
{
    public static ElementItemData ToData(this IElementItem obj, IFillDataEnvironment environment)
    {
        if (obj == null)
        {
            // Null yields null, which ElementCollectionDocumentItemData filters out.
            return null;
        }

        ElementItemData result;

        if (obj is LinkedTextElementItem linkedText)
        {
            result = linkedText.ToData(environment);
        }
        else if (obj is BoardComponentElementItem boardComponent)
        { 
            result = boardComponent.ToData(environment);
        }
        else
        {
            // Any other IElementItem type throws, so a new element type needs a branch here and a
            // KnownType entry above.
            throw new ArgumentOutOfRangeException();
        }

        return result;
    }

    public static void FillToData(this ElementItemData data, IElementItem obj, IFillDataEnvironment environment)
    {
        data.Name = obj.Name;
    }
}
