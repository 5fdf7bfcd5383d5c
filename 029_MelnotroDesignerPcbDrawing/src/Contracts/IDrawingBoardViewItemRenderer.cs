using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace Melnotro.Designer.PcbDrawing.Contracts;

/// <summary>
/// Provides rendering capabilities for a board view item.
/// </summary>
public interface IDrawingBoardViewItemRenderer : IDrawingItemRenderer
{
	/// <summary>
	/// Adds the render overlay to the overlay container.
	/// </summary>
	/// <param name="overlay">Overlay to add.</param>
	void AddOverlay(IBoardViewOverlay overlay);

	/// <summary>
	/// Removes the render overlay from the overlay container.
	/// </summary>
	/// <param name="overlay">Overlay to remove.</param>
	void RemoveOverlay(IBoardViewOverlay overlay);

	/// <summary>
	/// Gets the overlay list.
	/// </summary>
	IEnumerable<IBoardViewOverlay> Overlays { get; }

	/// <summary>
	/// Calculates the transformation for the board view item.
	/// </summary>
	/// <param name="origin">The point at which to position the board origin.</param>
	/// <param name="translation">The translation to apply.</param>
	/// <param name="scale">The scale to apply.</param>
	/// <param name="rotation">The rotation to apply.</param>
	/// <remarks>The rotation angle of the transform is negative.</remarks>
	void GetBoardRenderTransforms(Point origin, out TranslateTransform translation, out ScaleTransform scale, out RotateTransform rotation);

	/// <summary>
	/// Calculates the transformation for rendering a fragment of the board view item.
	/// </summary>
	/// <param name="origin">The point at which to position the board origin.</param>
	/// <param name="regionCenter">The point around which to rotate and scale.</param>
	/// <param name="regionRectVector">The vector from the region center to the board origin.</param>
	/// <param name="regionScale">The scale to apply.</param>
	/// <param name="translation">The translation to apply.</param>
	/// <param name="scale">The scale to apply.</param>
	/// <param name="rotation">The rotation to apply.</param>
	/// <remarks>The scaling is applied before the rotation.</remarks>
	void GetBoardFragmentRenderTransforms(Point origin, Point regionCenter, Vector regionRectVector, double regionScale, out TranslateTransform translation, out ScaleTransform scale, out RotateTransform rotation);

	/// <summary>
	/// Draws an extructed fragment of the board.
	/// </summary>
	void DrawFragment(DrawingContextWrapper wrapper);

	/// <summary>
	/// Gets the view for the item that is rendered.
	/// </summary>
	BoardViewBase ViewBase { get; }

	/// <summary>
	/// Calculates the bounds of the of the item in it's position on the sheet (untransformed).
	/// </summary>
	/// <returns>Bounds on the sheet.</returns>
	Rect GetBoundsUnrotated();
}
