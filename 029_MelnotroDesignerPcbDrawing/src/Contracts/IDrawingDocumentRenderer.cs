using System.Windows;
using System.Windows.Controls;

namespace Melnotro.Designer.PcbDrawing.Contracts;

/// <summary>
/// Provides rendering of a drawing document.
/// </summary>
public interface IDrawingDocumentRenderer
{
	/// <summary>
	/// Performs a hit test on the document for the point specified.
	/// </summary>
	/// <param name="windowPoint">Point to test in window coordinates.</param>
	/// <param name="options">Hit test options.</param>
	/// <returns>A result of the hit test containing detailed information.</returns>
	DrawingHitTestResult HitTest(Point windowPoint, DrawingHitTestOptions options = DrawingHitTestOptions.None);

	/// <summary>
	/// Gets or sets the zoom level of the document (in percents).
	/// </summary>
	double ZoomLevel { get; set; }

	/// <summary>
	/// Gets the visible area scroll offset.
	/// </summary>
	Point ScrollOffset { get; }

	/// <summary>
	/// Gets the document UI that hosts this renderer.
	/// </summary>
	IDrawingDocumentUI OwnerUI { get; }

	/// <summary>
	/// Gets the document rendered.
	/// </summary>
	DrawingDocument Document { get; }

	/// <summary>
	/// Gets the WPF UI element that represents the rendering surface.
	/// </summary>
	FrameworkElement Control { get; }

	/// <summary>
	/// Gets the renderer for the given page.
	/// </summary>
	/// <param name="page">Page for which to get the renderer.</param>
	/// <returns>Page renderer.</returns>
	IDrawingPageRenderer GetPageRenderer(DrawingDocumentPage page);

	/// <summary>
	/// Renders all the pages of the document in the DrawingContext.
	/// </summary>
	/// <param name="drawingContext">DrawingContext where to draw.</param>
	void RenderToWrapper(DrawingContextWrapper drawingContext);

	/// <summary>
	/// Renders the page in the drawing context.
	/// </summary>
	/// <param name="drawingContext">DrawingContext where to draw.</param>
	/// <param name="page">Page to render.</param>
	void RenderToWrapper(DrawingContextWrapper drawingContext, DrawingDocumentPage page);
}
