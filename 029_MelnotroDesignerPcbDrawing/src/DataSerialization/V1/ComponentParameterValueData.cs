/*
 * Serializable triple of variant name, parameter name and value, all set through the constructor.
 */
using System.Runtime.Serialization;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

[DataContract(Name = "ComponentParameterValue")]
internal class ComponentParameterValueData
{
    public ComponentParameterValueData(string variantName, string parameterName, string value)
    {
        VariantName = variantName;
        ParameterName = parameterName;
        Value = value;
    }

    [DataMember]
    public string VariantName { get; set; }

    [DataMember]
    public string ParameterName { get; set; }

    [DataMember]
    public string Value { get; set; }
}
