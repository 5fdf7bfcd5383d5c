/*
 * Serializable form of one parameter insertion: parameter name, location, font style and colour.
 * ComponentDisplaySettingsData builds it from each insertion of a component's display settings.
 */
using System.Runtime.Serialization;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

[DataContract(Name = "ComponentParameterInsertion")]
internal class ComponentParameterInsertionData
{
    [DataMember]
    public string ParameterName { get; set; }

    [DataMember]
    public DesignatorLocation Location { get; set; }

    [DataMember]
    public FontStyle FontStyle { get; set; }

    [DataMember]
    public ColorData Color { get; set; }

    public ComponentParameterInsertionData(string parameterName, DesignatorLocation location, FontStyle fontStyle, Color color)
    {
        ParameterName = parameterName;
        Location = location;
        FontStyle = fontStyle;
        // The colour is stored as ColorData. ComponentDisplaySettingsData.ToObject treats a null
        // Color as meaning the designator colour.
        Color = color.ToData();
    }
}
