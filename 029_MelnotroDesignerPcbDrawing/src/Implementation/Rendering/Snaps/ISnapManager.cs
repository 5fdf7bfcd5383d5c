/*
 * Snap entry point that turns a window position into an ISnapManagerPositionResult. One overload
 * starts from DrawingHitTestOptions, the other from an existing DrawingHitTestResult. Both take
 * ISnapFilters, the same type each ISnapProvider receives.
 */
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Selection;
using Melnotro.Designer.PcbDrawing.Implementation.Model;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics;
using Melnotro.Designer.PcbDrawing.Implementation.View.DocumentView;
using Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers;
using Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers.Decorators;
using Melnotro.Designer.PcbDrawing.Interfaces;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps
{
    public interface ISnapManager
    {
        ISnapManagerPositionResult GetSnapPosition(Vector windowPosition, DrawingHitTestOptions options, ISnapFilters filters);

        /// <summary>
        /// Overload for callers that already hold a hit test result, which avoids a second hit test
        /// at the same position.
        /// </summary>
        ISnapManagerPositionResult GetSnapPosition(Vector windowPosition, DrawingHitTestResult hitTestResult, ISnapFilters filters);

        /// <summary>
        /// Settable switch for snapping as a whole.
        /// </summary>
        bool Enabled { get; set; }
    }
}
