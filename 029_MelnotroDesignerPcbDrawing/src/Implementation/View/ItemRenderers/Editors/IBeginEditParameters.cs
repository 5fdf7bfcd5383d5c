/*
 * Inputs to IEditor.BeginEdit. It repeats the Data and RenderItem of ICanEditParameters and adds a
 * hit test result and a snap manager.
 */
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;

namespace Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers.Editors
{
    public interface IBeginEditParameters
    {
        DrawingItemEditingData Data { get; }

        ISnapManager SnapManager { get; }

        DrawingHitTestResult HitTestResult { get; }

        IRenderItem RenderItem { get; }
    }
}
