/*
 * A single snap source. It turns a DrawingHitTestResult into an ISnapProviderResult under the
 * given filters, and ISnapManagerPositionResult records which provider and which result were used.
 */
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Model;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics;
using Melnotro.Designer.PcbDrawing.Implementation.View.DocumentView;
using Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps
{
    public interface ISnapProvider
    {
        ISnapProviderResult GetSnapPosition(DrawingHitTestResult hitTestResult, ISnapFilters filters);
    }
}
