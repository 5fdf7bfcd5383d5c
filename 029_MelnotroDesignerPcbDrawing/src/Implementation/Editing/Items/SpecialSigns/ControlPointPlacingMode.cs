/*
 * Enumerates three placing states: no action, placing the base point and placing the frame point.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Selection;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics;
using Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers;
using Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers.Editors;


namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.SpecialSigns
{
    internal enum ControlPointPlacingMode
    {
        /// <summary>
        /// First member, so it is value 0 and the state an unset field holds.
        /// </summary>
        NoAction,
        PlaceBase,
        PlaceFrame
    }
}
