/*
 * Describes one parameter label drawn on a component, with its font, color and location, and
 * resolves the text to draw for a given component and variant.
 */
using System.Linq;
using System.Collections.Generic;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;

namespace Melnotro.Designer.PcbDrawing.Contracts;

public class ComponentParameterInsertion
{
    public ComponentParameter Parameter { get; set; }
    public FontStyle FontStyle { get; set; }
    public Color Color { get; set; }
    public DesignatorLocation Location { get; set; }

    public string GetText(DrawingComponent component, VariantReference variant, IEnumerable<BomGroup> bomGroups = null)
    {
        // When the designator is requested and BOM groups are passed, the label shows the BOM line
        // of the component's group instead of the designator.
        if (this.Parameter == ComponentParameter.Designator && bomGroups != null) // bom designator id hack
        {
            var groups = (bomGroups as IList<BomGroup>) ?? bomGroups.ToList();
            // Groups are matched on the component's DisplayDesignator.
            var group = groups.FirstOrDefault(g => g.ContainsComponent(component.DisplayDesignator));
            if (null != group)
            {
                if (group.SupportsFormattedValueFor(BomColumn.LineNumber))
                {
                    return group.GetFormattedValue(BomColumn.LineNumber);
                }
                // Without a formatted line number the 1-based list position is used; for example,
                // the third group gives "3".
                return (groups.ToList().IndexOf(group) + 1).ToString();
            }
        }

        // Otherwise the parameter's value for the component and variant is used, or null if it has
        // none.
        if (!this.Parameter.TryGetValue(component, variant, out string text))
        {
            return null;
        }

        return text;
    }
}
