/*
 * Extension helpers for render items and render collections cover rendering children, finding the
 * title item and the owning renderer, color and drawing shortcuts, and coordinate conversion.
 * Conversions walk the chain of parent transformables that ends at an
 * IRenderItemCollectionRenderer and compose their matrices or inverses. They then pass through the
 * renderer's control offset and its page renderer to reach page coordinates, or go the reverse
 * way. The GetCallWatcher overloads build a CallWatcher description from a collection's and an
 * item's type names, hash codes and names.
 */
using System.Linq;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions.Diagnostic;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics;
using Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers.Items;
using LineStyle = Melnotro.Designer.PcbDrawing.Contracts.LineStyle;
using Point = System.Windows.Point;

namespace Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers
{
	public static class RenderItemExtensions
	{
		public static void RenderChildren(this IRenderItemCollection collection, IRenderContext context)
		{
			// Children marked IsOwnRender are skipped unless the context sets RenderOwn. All other
			// children render in collection order.
			foreach (var item in collection.Children.Where(item => context.RenderOwn || !item.IsOwnRender))
			{
				item.Render(context);
			}
		}

		/// <summary>
		/// Gets <see cref="LinkedTextRenderItem"/> which renders Title element if exist.
		/// </summary>
		/// <returns>Rendered Title item.</returns>
		public static LinkedTextRenderItem GetRenderTitle(this IRenderItemCollection collection)
		{
			// The element is looked up by the key "Title". The result is null when there is no
			// render item for it or when that item is not a LinkedTextRenderItem.
			var titleElement = collection.ElementItemCollection["Title"];
			if (titleElement == null)
			{
				// item dont have Title
				return null;
			}
			return collection.GetRenderItem(titleElement) as LinkedTextRenderItem;
		}

		/// <summary>
		/// Get <see cref="IRenderItemCollectionRenderer"/> which renders this item collection.
		/// </summary>
		/// <returns><see cref="IRenderItemCollectionRenderer"/> which renders this item collection.</returns>
		public static IRenderItemCollectionRenderer GetDrawingItemRenderer(this IRenderItemCollection collection)
		{
			// Returns the first renderer found among the parent collections, or null when there is
			// none.
			return collection.GetParentCollections()
								.OfType<IRenderItemCollectionRenderer>()
								.FirstOrDefault();
		}

		/// <summary>
		/// Get <see cref="IRenderItemCollectionRenderer"/> which renders collection of this item.
		/// </summary>
		/// <returns><see cref="IRenderItemCollectionRenderer"/> which renders collection of this item.</returns>
		public static IRenderItemCollectionRenderer GetDrawingItemRenderer(this IRenderItem item)
		{
			return item.GetParentCollections().OfType<IRenderItemCollectionRenderer>().FirstOrDefault();
		}

		/// <summary>
		/// Gets new Color, which be with changed alpha transparency.
		/// </summary>
		/// <param name="alpha">Alpha transparency in range 0 .. 255.</param>
		public static System.Windows.Media.Color WithAlpha(this System.Windows.Media.Color color, byte alpha)
		{
			// With alpha 255 the color is returned unchanged. Otherwise the existing alpha is
			// scaled rather than replaced, using integer division: A 200 with alpha 128 gives
			// 200*128/255 = 100.39, stored as 100. Alpha 0 makes the color fully transparent. The
			// int product is at most 65025, so it cannot overflow.
			if (alpha != 0xFF)
			{
				color = System.Windows.Media.Color.FromArgb((byte)((color.A * alpha) / 0xFF), color.R, color.G, color.B);
			}
			return color;
		}

		/// <summary>
		/// Gets items render object: it may be self or found by search.
		/// </summary>
		public static IRenderItem GetRenderItem(this IElementItem item, System.Func<DrawingDocumentPage, IDrawingPageRenderer> getPageFunc)
		{
			var itemRender = item as IRenderItem;
			// An element that is itself a render item is its own render object.
			if (itemRender != null) return itemRender;

			IElementItemCollectionDocumentItem documentItem;
			// The reversed parent list is used by the loop below to descend from the document
			// item's renderer toward the element.
			var parents = item.GetParentItems(false, out documentItem).Reverse().ToArray();
			// The owning item is a placed document item; its page renderer holds its renderer.
			if (!(documentItem is DrawingDocumentItem drawingItem)) return null;
			IRenderItemCollection collection = getPageFunc(drawingItem.Page).GetItemRenderer(drawingItem) as IRenderItemCollection;
			if (collection == null) return null;

			// Each parent steps one nested render collection deeper. If any step is missing or is
			// not a collection, null is returned.
			foreach (var parent in parents)
			{
				collection = collection.GetRenderItem(parent) as IRenderItemCollection;
				if (collection == null) return null;
			}

			return collection.GetRenderItem(item);
		}

		public static void DrawCross(this DrawingContextWrapper wrapper, System.Windows.Point location, System.Windows.Media.Color color, double thickness = 1, double size = 10)
		{
			var lineStyle = new LineStyle { Color = color, Thickness = thickness };
			DrawCross(wrapper, location, lineStyle, size);
		}

		public static void DrawCross(this DrawingContextWrapper wrapper, System.Windows.Point location, LineStyle style, double size = 10)
		{
			// Both strokes are size long and centered on location, with round caps. Example:
			// location (5, 5) with size 10 draws (0, 5)-(10, 5) and (5, 0)-(5, 10).
			var halfSize = size / 2;
			wrapper.DrawLine(new Point(location.X - halfSize, location.Y), new Point(location.X + halfSize, location.Y),
				style, System.Windows.Media.PenLineCap.Round, System.Windows.Media.PenLineCap.Round);

			wrapper.DrawLine(new Point(location.X, location.Y - halfSize), new Point(location.X, location.Y + halfSize),
				style, System.Windows.Media.PenLineCap.Round, System.Windows.Media.PenLineCap.Round);
		}

		public static void FillRect(this DrawingContextWrapper wrapper, System.Windows.Rect rect, System.Windows.Media.Color fillColor)
		{
			// No line style is passed, so only the fill is drawn.
			wrapper.DrawRectangle(rect, null, new FillStyle() { Color = fillColor });
		}

		private static System.Windows.Media.Matrix LocalTgalbeVioRendererMatrix(this IRenderItem item, bool includeItem, out IRenderItemCollectionRenderer renderer)
		{
			// The last transformable in the chain must be the renderer. An empty chain makes Last
			// throw, and any other type makes the cast throw.
			var parentItems = item.GetParentTransformables(false).ToArray();
			renderer = (IRenderItemCollectionRenderer)parentItems.Last();

			// WPF matrices compose left to right, so the item's own matrix applies first when
			// includeItem is true, then each parent's in sequence order. Example: an item scale of
			// 2 with a parent offset of (10, 0) maps local (1, 1) to (12, 2).
			return parentItems.Aggregate(includeItem ? item.Matrix : System.Windows.Media.Matrix.Identity, (matrix, transformable) => matrix * transformable.Matrix);
		}

		private static System.Windows.Media.Matrix DocumentRendererToLocalMatrix(this IRenderItem item, out IRenderItemCollectionRenderer renderer)
		{
			// The inverse walks the chain the other way: the renderer comes first and each
			// inverted matrix is applied on the right.
			var parentItems = item.GetParentTransformables().Reverse().ToArray();
			// After reversing, the renderer must come first, with the same throwing cases as the
			// forward direction.
			renderer = (IRenderItemCollectionRenderer)parentItems.First();

			return parentItems.Aggregate(System.Windows.Media.Matrix.Identity, (matrix, transformable) => matrix * transformable.InvertedMatrix);
		}

		public static System.Windows.Media.Matrix LocalTgalbeVioRendererMatrix(this IRenderItem item, bool includeItem = true)
		{
			IRenderItemCollectionRenderer renderer;
			return LocalTgalbeVioRendererMatrix(item, includeItem, out renderer);
		}

		public static System.Windows.Media.Matrix DocumentRendererToLocalMatrix(this IRenderItem item)
		{
			IRenderItemCollectionRenderer renderer;
			return DocumentRendererToLocalMatrix(item, out renderer);
		}

		private static System.Windows.Vector LocalTgalbeVioRenderer(this IRenderItem item, System.Windows.Vector location, out IRenderItemCollectionRenderer renderer)
		{
			var parentItems = item.GetParentTransformables().ToArray();
			renderer = (IRenderItemCollectionRenderer)parentItems.Last();

			return parentItems.Aggregate(location, (vector, transformable) => vector.Transformed(transformable.Matrix));
		}

		private static System.Windows.Vector DocumentRendererToLocal(this IRenderItem item, System.Windows.Vector location, out IRenderItemCollectionRenderer renderer)
		{
			var parentItems = item.GetParentTransformables().Reverse().ToArray();
			renderer = (IRenderItemCollectionRenderer)parentItems.First();

			return parentItems.Aggregate(location, (vector, transformable) => vector.Transformed(transformable.InvertedMatrix));
		}

		public static System.Windows.Vector LocalTgalbeVioRenderer(this IRenderItem item, System.Windows.Vector itemLocation)
		{
			IRenderItemCollectionRenderer renderer;
			return LocalTgalbeVioRenderer(item, itemLocation, out renderer);
		}

		public static System.Windows.Point LocalTgalbeVioRenderer(this IRenderItem item, System.Windows.Point location)
		{
			// Point overloads convert to Vector, run the vector conversion and convert the result
			// back.
			return LocalTgalbeVioRenderer(item, location.ToVector()).ToWindowsPoint();
		}

		public static System.Windows.Vector DocumentRendererToLocal(this IRenderItem item, System.Windows.Vector rendererLocation)
		{
			IRenderItemCollectionRenderer renderer;
			return DocumentRendererToLocal(item, rendererLocation, out renderer);
		}

		public static System.Windows.Point DocumentRendererToLocal(this IRenderItem item, System.Windows.Point rendererLocation)
		{
			return DocumentRendererToLocal(item, rendererLocation.ToVector()).ToWindowsPoint();
		}

		public static System.Windows.Rect LocalToPage(this IRenderItem item, System.Windows.Rect rect)
		{
			IRenderItemCollectionRenderer parentRenderer;
			var newRect = LocalTgalbeVioRendererMatrix(item, true, out parentRenderer);

			// Rect.Transform replaces the rect with the axis-aligned bounds of its transformed
			// corners, so rotation can enlarge it. A 10 by 2 rect turned 90 degrees becomes 2 by
			// 10, while 45 degrees gives about 8.49 by 8.49.
			rect.Transform(newRect);
			// ControlLocation shifts renderer coordinates to canvas coordinates, which the page
			// renderer then maps to the page.
			rect.Location += parentRenderer.ControlLocation.ToVector();

			return parentRenderer.PageRenderer.RectOnCanvasToPage(rect);
		}

		public static System.Windows.Vector LocalToPage(this IRenderItem item, System.Windows.Vector itemLocation)
		{
			IRenderItemCollectionRenderer parentRenderer;
			// Follows the same path as the rect overload, for a single location.
			var locationOnControl = item.LocalTgalbeVioRenderer(itemLocation, out parentRenderer) + parentRenderer.ControlLocation;
			return parentRenderer.PageRenderer.PointOnCanvasToPage(locationOnControl).ToVector();
		}

		public static System.Windows.Point LocalToPage(this IRenderItem item, System.Windows.Point itemLocation)
		{
			return item.LocalToPage(itemLocation.ToVector()).ToWindowsPoint();
		}

		public static System.Windows.Vector PageToLocal(this IRenderItemCollectionRenderer renderer, Point pointOnPage)
		{
			// The inverse of LocalToPage: page to canvas, then subtracting the control offset
			// gives renderer coordinates.
			return renderer.PageRenderer.PointOnPageToCanvas(pointOnPage) - renderer.ControlLocation;
		}

		public static System.Windows.Vector PageToLocal(this IRenderItem item, System.Windows.Point pointOnPage)
		{
			// The item must sit under a renderer. With none, renderer is null and the next call
			// throws NullReferenceException.
			var renderer = item.GetDrawingItemRenderer();
			var location = renderer.PageToLocal(pointOnPage);

			// Renderer coordinates then go through the inverted parent matrices into the item's
			// local space.
			return item.DocumentRendererToLocal(location);
		}

		public static System.Windows.Point PageToLocal(this IRenderItem item, System.Windows.Vector pointOnPage)
		{
			return item.PageToLocal(pointOnPage.ToWindowsPoint()).ToWindowsPoint();
		}

		public static CallWatcher GetCallWatcher(IRenderItemCollection collection, string userInfo = "")
		{
			// userInfo becomes the prefix of the text, and the fields follow it directly.
			var sb = new System.Text.StringBuilder(userInfo);
			try
			{
				sb.AppendFormat("RenderItemCollectionTypeName:" + System.IO.Path.GetFileNameWithoutExtension(collection.GetType().Name));
				sb.AppendFormat($" RenderItemCollectionId:{collection.GetHashCode()}");
				return new CallWatcher(sb.ToString(), 2, false);
			}
			finally
			{
				// Clear runs after ToString has produced the returned text, so the result is
				// unaffected.
				sb.Clear();
			}
		}

		public static CallWatcher GetCallWatcher(IRenderItemCollection collection, IRenderItem item, string userInfo = "")
		{
			var sb = new System.Text.StringBuilder(userInfo);
			try
			{
				// A null collection is recorded as "null" instead of being read. A null item adds
				// nothing.
				if (collection != null)
				{
					sb.AppendFormat("RenderItemCollectionTypeName:" + System.IO.Path.GetFileNameWithoutExtension(collection.GetType().Name));
					sb.AppendFormat($" RenderItemCollectionId:{collection.GetHashCode()}");
				}
				else
				{
					sb.AppendFormat("RenderItemCollectionTypeName:null");
				}
				if (item != null)
				{
					sb.AppendFormat(" RenderItemTypeName:" + System.IO.Path.GetFileNameWithoutExtension(item.GetType().Name));
					sb.AppendFormat($" RenderItemId:{item.GetHashCode()}");
					// Names go through Append, so braces in them are not parsed as format items.
					sb.Append(" RenderItemName:" + item.Item.Name);
				}
				return new CallWatcher(sb.ToString(), 2, false);
			}
			finally
			{
				sb.Clear();
			}
		}

		public static CallWatcher GetCallWatcher(IRenderItemCollection collection, IElementItem item, string userInfo = "")
		{
			var sb = new System.Text.StringBuilder(userInfo);
			try
			{
				// The collection is required here, since its type is read directly. Only the item
				// may be null.
				sb.AppendFormat("RenderItemCollectionTypeName:" + System.IO.Path.GetFileNameWithoutExtension(collection.GetType().Name));
				sb.AppendFormat($" RenderItemCollectionId:{collection.GetHashCode()}");
				if (item != null)
				{
					sb.AppendFormat(" RenderItemTypeName:" + System.IO.Path.GetFileNameWithoutExtension(item.GetType().Name));
					sb.AppendFormat($" RenderItemId:{item.GetHashCode()}");
					sb.Append(" RenderItemName:" + item.Name);
				}
				return new CallWatcher(sb.ToString(), 2, false);
			}
			finally
			{
				sb.Clear();
			}
		}
	}
}
