using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Interfaces.Board;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillTable;

namespace Melnotro.Designer.PcbDrawing.Contracts;

/// <summary>
/// Draws each board view kind into a DrawingContextWrapper using the line and fill styles supplied
/// by the caller. A null clipRect passes no clipping rectangle, and where one is given it is in
/// drawing coordinates rather than window coordinates. The region view and projection view methods
/// take no clipping rectangle at all. DrawBreakLine is the exception: it appends the break line to
/// a StreamGeometryWrapper instead of drawing it, so the caller strokes or fills that geometry
/// afterwards. Component display settings are passed as dictionaries keyed by string, matching the
/// keyed settings held by assembly views. The section drawing receives a downscale factor so that
/// boards larger than the clipping rectangle still fit inside it, and takes its rotation in
/// degrees.
/// </summary>
public interface IBoardRenderingService
{
	/// <summary>
	/// Renders a board assembly drawing.
	/// </summary>
	/// <param name="wrapper">Wrapper of the drawing context.</param>
	/// <param name="clipRect">Clipping rectangle in drawing coordinates.</param>
	/// <param name="view">Board assembly view.</param>
	/// <param name="viewSide">Board assembly view side.</param>
	/// <param name="boardLineStyle">Line style for board items.</param>
	/// <param name="boardFillStyle">Fill style for board items.</param>
	/// <param name="componentsLineStyle">Line style for component items.</param>
	/// <param name="componentsFillStyle">Fill style for component items.</param>
	/// <param name="designatorDisplaySettings">Display styles for component designators.</param>
	/// <param name="holeDisplayMode">Hole/via display mode.</param>
	/// <param name="minHoleSize">Min hole diameter threshold.</param>
	/// <param name="showedLayers">Layer display information.</param>
	void RenderBoardAssemblyDrawing(DrawingContextWrapper wrapper, Rect? clipRect, BoardAssemblyView view,
		BoardAssemblyViewSide viewSide, LineStyle boardLineStyle, FillStyle boardFillStyle, LineStyle componentsLineStyle,
		FillStyle componentsFillStyle, Dictionary<string, ComponentDisplaySettings> designatorDisplaySettings,
		HoleDisplayMode holeDisplayMode, double minHoleSize, BoardLayerDisplay[] showedLayers);

	/// <summary>
	/// Renders a component view.
	/// </summary>
	/// <param name="wrapper">Wrapper of the drawing context.</param>
	/// <param name="clipRect">Clipping rectangle in drawing coordinates.</param>
	/// <param name="boundsClip">Clip path for the component's body.</param>
	/// <param name="view">Component view.</param>
	/// <param name="boardLineStyle">Line style for component boundaries.</param>
	/// <param name="boardFillStyle">Fill style for component boundaries.</param>
	/// <param name="componentsLineStyle">Line style for component items.</param>
	/// <param name="componentsFillStyle">Fill style for component items.</param>
	void RenderComponentViewDrawing(DrawingContextWrapper wrapper, Rect? clipRect, StreamGeometryWrapper boundsClip,
		ComponentView view, LineStyle boardLineStyle, FillStyle boardFillStyle, LineStyle componentsLineStyle,
		FillStyle componentsFillStyle);

	/// <summary>
	/// Renders a board fabrication drawing.
	/// </summary>
	/// <param name="wrapper">Wrapper of the drawing context.</param>
	/// <param name="clipRect">Clipping rectangle in drawing coordinates.</param>
	/// <param name="view">Board fabrication view.</param>
	/// <param name="showedLayers">Layer display information.</param>
	/// <param name="drawingMode">Drawing mode.</param>
	/// <param name="polygonFillMode">Polygon fill mode.</param>
	/// <param name="boardShapeLineStyle">Line style for the board boundaries.</param>
	/// <param name="simplifiedDrawingLineStyle">Line style for the simplified drawing mode.</param>
	/// <param name="fullDrawingColor">Color to use when drawing full color objects.</param>
	/// <param name="backgroundColor">Background drawing color.</param>
	/// <param name="polygonHatchStyle">Hatch style for polygons.</param>
	/// <param name="showOutOfBoardCopper">If true, vias and pads outside the board boundaries are rendered.</param>
	/// <param name="layerColor">
	///     Color to use for displaying layer. If null, the layer's color is used.
	/// </param>
	void RenderBoardFabricationDrawing(DrawingContextWrapper wrapper, Rect? clipRect, BoardFabricationView view,
		BoardLayerDisplay[] showedLayers, BoardFabricationViewDrawingMode drawingMode,
		BoardFabricationViewPolygonFillMode polygonFillMode, LineStyle boardShapeLineStyle,
		LineStyle simplifiedDrawingLineStyle, Color fullDrawingColor, Color backgroundColor,
		FillStyle polygonHatchStyle, bool showOutOfBoardCopper, Color? layerColor);

	/// <summary>
	/// Renders a drilling drawing.
	/// </summary>
	/// <param name="wrapper">Wrapper of the drawing context.</param>
	/// <param name="clipRect">Clipping rectangle in drawing coordinates.</param>
	/// <param name="boardData">Board data.</param>
	/// <param name="documentOptions">Document options.</param>
	/// <param name="layerPair">Layer pair.</param>
	/// <param name="boardLineStyle">Line style for the board items.</param>
	/// <param name="boardFillStyle">Fill style for the board items.</param>
	/// <param name="scale">Drill view scale.</param>
	/// <param name="viewSide">Drill view side.</param>
	void RenderDrillViewDrawing(DrawingContextWrapper wrapper, Rect? clipRect, IDocumentBoardData boardData,
		DrawingDocumentOptions documentOptions, DrillLayerPair layerPair, LineStyle boardLineStyle, FillStyle boardFillStyle,
		double scale, Interfaces.Data.Document.Page.Items.Board.DrillView.ViewSide viewSide);

	/// <summary>
	/// Renders a board region view.
	/// </summary>
	/// <param name="wrapper">Wrapper of the drawing context.</param>
	/// <param name="boardData">Board data.</param>
	/// <param name="fillStyles">Map of region uniqueIds and fill styles.</param>
	/// <param name="boardLineStyle">Line style for the board items.</param>
	void RenderBoardRegionViewDrawing(DrawingContextWrapper wrapper, IDocumentBoardData boardData,
		Dictionary<string, FillStyle> fillStyles, LineStyle boardLineStyle);

	/// <summary>
	/// Renders a board section drawing.
	/// </summary>
	/// <param name="wrapper">Wrapper of the drawing context.</param>
	/// <param name="clipRect">Clipping rectangle in drawing coordinates.</param>
	/// <param name="boardData">Board data.</param>
	/// <param name="documentOptions">Document options.</param>
	/// <param name="sectionView">Section view.</param>
	/// <param name="sectionInformation">Board section data.</param>
	/// <param name="cuttingLineOffset">Cutting line offset.</param>
	/// <param name="positioningMode">Section view slice position mode.</param>
	/// <param name="flipViewDirection">Determines if to reverse displaying the left hand and right hand slices.</param>
	/// <param name="label">Label text.</param>
	/// <param name="boardLineStyle">Line style to use for the board items.</param>
	/// <param name="boardFillStyle">Fill style to use for the board items.</param>
	/// <param name="componentsLineStyle">Line style to use for the component items.</param>
	/// <param name="componentsFillStyle">Fill style to use for the component items.</param>
	/// <param name="cutContourFillStyle">Fill style to use for displaying the cut contour.</param>
	/// <param name="labelTopMargin">Label top margin.</param>
	/// <param name="labelFontStyle">Font style for the label text.</param>
	/// <param name="componentDisplaySettings">Section component displayed settings.</param>
	/// <param name="variant">Section view variant.</param>
	/// <param name="downscale">Section view downscale factor to fit boards larger than the clipping rectangle.</param>
	/// <param name="rotation">Angle of the drawing rotation in degrees.</param>
	void RenderBoardSectionDrawing(DrawingContextWrapper wrapper, Rect? clipRect, IDocumentBoardData boardData,
		DrawingDocumentOptions documentOptions, BoardSectionView sectionView, BoardSectionInformation sectionInformation,
		double cuttingLineOffset, BoardSectionPositioningMode positioningMode, bool flipViewDirection, bool sliceSection,
		string label, LineStyle boardLineStyle, FillStyle boardFillStyle, LineStyle componentsLineStyle,
		FillStyle componentsFillStyle, FillStyle cutContourFillStyle, double labelTopMargin, FontStyle labelFontStyle,
		Dictionary<string, ComponentDisplaySettings> componentDisplaySettings, string variant, double downscale,
		double rotation);

	/// <summary>
	/// Renders a board projection drawing.
	/// </summary>
	/// <param name="wrapper">Wrapper of the drawing context.</param>
	/// <param name="lineStyle">Line style to use for the item geometry.</param>
	/// <param name="fillStyle">Fill style to use for the item geometry.</param>
	/// <param name="view">Board projection.</param>
	void RenderBoardProjectionDrawing(DrawingContextWrapper wrapper, BoardProjectionView view, LineStyle lineStyle,
		FillStyle fillStyle);

	/// <summary>
	/// Draws a break line.
	/// </summary>
	/// <param name="wrapper">Wrapper of the stream geometry where to draw.</param>
	/// <param name="startPoint">Start point of the line.</param>
	/// <param name="endPoint">End point of the line.</param>
	void DrawBreakLine(StreamGeometryWrapper wrapper, Point startPoint, Point endPoint);
}
