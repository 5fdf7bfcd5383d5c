/*
 * Converts InterpretedText to and from a data contract that keeps only its Pattern string, mapping
 * null to null in both directions.
 */
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

public static class InterpretedTextDataExtensions
{
    public static InterpretedTextData ToData(this InterpretedText obj)
    {
        if (obj == null)
        {
            return null;
        }

        return new InterpretedTextData
        {
            Pattern = obj.Pattern
        };
    }

    public static InterpretedText ToObject(this InterpretedTextData data)
    {
        if (data == null)
        {
            return null;
        }

        return new InterpretedText
        {
            Pattern = data.Pattern
        };
    }
}

/// <summary>
/// Serialized data uses the contract name InterpretedText, not the class name.
/// </summary>
[DataContract(Name = "InterpretedText")]
public class InterpretedTextData
{
    [DataMember]
    public string Pattern { get; set; }
}
