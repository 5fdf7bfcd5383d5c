/*
 * Root object for XML deserialization of the stackup presets file.
 */
using System.Xml.Serialization;
using Melnotro.Designer.LayerStackManager.Interfaces.UI;

namespace Melnotro.Designer.LayerStackManager.UI
{
    [XmlType("StackupPresets")]
    public class StackupPresetsConfiguration
    {
        public StackupPresetInfo[] Presets
        {
            get;
            set;
        }
    }
}
