using System;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics.Items;

namespace Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics
{
    /// <summary>
    /// Copies of element items, as a view copied from another holds its own elements.
    /// </summary>
    public static class ElementItemExtensions
    {
        /// <summary>
        /// A new element of the same kind and name with the same settings, in no collection yet.
        /// </summary>
        public static IElementItem Clone(this IElementItem item)
        {
            IElementItem clone = item switch
            {
                LinkedTextElementItem text => new LinkedTextElementItem(text.Name),
                DesignatorElementItem designator => new DesignatorElementItem(designator.Name),
                BoardComponentElementItem component => new BoardComponentElementItem(component.Name, component.ComponentName, component.Designator, component.DisplayDesignator),
                _ => throw new NotSupportedException(item.GetType().Name),
            };
            clone.SetInternalData(item.GetInternalData());
            return clone;
        }
    }
}
