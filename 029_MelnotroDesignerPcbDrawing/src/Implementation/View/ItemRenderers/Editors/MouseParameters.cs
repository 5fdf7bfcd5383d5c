/*
 * Mouse input passed to the active editor. It holds the event kind, the location as a Vector, the
 * button state, the snap manager and the hit-test result, all fixed at construction.
 */
using System.Windows;
using System.Windows.Forms;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;

namespace Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers.Editors;

public class MouseParameters
{
    public MouseParameters(MouseEvent mouseEvent, Vector location, MouseButtons buttons, ISnapManager snapManager,
        DrawingHitTestResult hitTestResult)
    {
        Location = location;
        Buttons = buttons;
        SnapManager = snapManager;
        HitTestResult = hitTestResult;
        MouseEvent = mouseEvent;
    }

    public ISnapManager SnapManager { get; }

    public DrawingHitTestResult HitTestResult { get; }

    public MouseEvent MouseEvent { get; }

    public Vector Location { get; }

    /// <summary>
    /// MouseButtons is the Windows Forms flags enum rather than WPF's, so several held buttons
    /// combine, e.g. Left | Right.
    /// </summary>
    public MouseButtons Buttons { get; }
}
