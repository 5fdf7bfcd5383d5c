/*
 * Pairs a preset name with a file name; XmlType names its XML type Preset.
 */
using System.Xml.Serialization;

namespace Melnotro.Designer.LayerStackManager.Interfaces.UI
{
  [XmlType("Preset")]
  public class StackupPresetInfo
  {
    public string Name { get; set; }
    public string FileName { get; set; }
  }
}
