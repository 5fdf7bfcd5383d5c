/*
 * Settable sequence of ControlPointData, so callers can read and replace an item's control points.
 */
using System.Collections.Generic;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers
{
    public interface IEditable
    {
        IEnumerable<ControlPointData> ControlPoints { get; set; }
    }
}
