/*
 * Declares an overlay bound to a board view renderer: a WPF control, control points and a Render
 * call, disposable.
 */
using System;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Contracts;

public interface IBoardViewOverlay : IDisposable
{
	FrameworkElement Control { get; }
	IDrawingItemRenderer OwnerRenderer { get; }
	IDrawingBoardViewItemRenderer BoardRenderer { get; set; }
	ControlPointData[] ControlPoints { get; }

	void Render(DrawingContextWrapper wrapper);
}
