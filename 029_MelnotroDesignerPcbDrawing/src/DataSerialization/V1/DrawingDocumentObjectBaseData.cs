/*
 * Serves as the root data contract for saved document objects. FillData copies the object's Id
 * into the record, and FillObject is an empty virtual hook that subclasses can override to restore
 * extra state.
 */
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

[DataContract(Name = "Object")]
internal abstract class DrawingDocumentObjectBaseData
{
    [DataMember]
    public int Id { get; set; }

    internal static void FillData(DrawingDocumentObjectBaseData data, DrawingDocumentObjectBase obj, IFillDataEnvironment environment)
    {
        data.Id = obj.Id;
    }

    internal virtual void FillObject(DrawingDocumentObjectBase obj, IFillObjectEnvironment environment)
    { }
}
