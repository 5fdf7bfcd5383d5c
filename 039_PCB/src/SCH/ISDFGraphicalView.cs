using DXP;

namespace SCH
{
	/// <remarks>
	/// This interface defines the properties and methods associated with the Waveform Artist document, Server Document
	/// and the Graphical View. The graphical view of the waveform artist document representing one or more charts.
	/// </remarks>
	public interface ISDFGraphicalView
	{
		/// <remarks>
		/// Retrieves the Charts Collection Interface Object
		/// <br>Parallel to ActiveChart property.
		/// </remarks>
		object Internal_GetProperty_Charts();
		/// <remarks>
		/// Method to retrieve the IPainer Interface Object
		/// <br>Utility: Write ADSchematic client EXE Macro.
		/// </remarks>
		object Internal_GetProperty_Painter();
		object Internal_ScreenToClientMils(DXP.IPoint argP);
		object Internal_ClientMilsToScreen(DXP.IPoint argP);
		object Internal_GetEditablePrimitiveAtXY(int argX, int argY);
		void GraphicallyInvalidate(object argPrimitive);
		void GraphicallyHighlight(object argPrimitive, bool argHide);
		void DrawPrimitiveToDC(uint argDC, object argPrimitive);
		void ZoomToRect(DXP.IRect argRect, bool argZoomAtCursorFlag, object argPlot);
		int GetChartTabDropIndex(DXP.IPoint argMousePos, ref int argScrollInterval, ref int argScrollDir);
		/// <remarks>
		/// Used in shell scripts to override GetChartTab ***FOR drag n drop FUNCTIONALITY USE***
		/// </remarks>
		object Internal_GetChartTabInsertionPoint(int argTabIndex);
		void EnableCursor(int argCursorIndex, object argWave);
	}
	/// <summary>
	/// Converts the graphical view's points, rectangles and primitives between DXP value types and
	/// host objects.
	/// </summary>
	public static class ISDFGraphicalViewHelper
	{
		/// <remarks>
		/// Retrieves the Charts Collection Interface Object
		/// <br>Parallel to ActiveChart property.
		/// </remarks>
		public static IChartCollection GetProperty_Charts(this ISDFGraphicalView sdfgraphicalviewIntf)
		{
			object retObj = sdfgraphicalviewIntf.Internal_GetProperty_Charts();
			return retObj as IChartCollection;
		}

		/// <remarks>
		/// Method to retrieve the IPainer Interface Object
		/// <br>Utility: Write ADSchematic client EXE Macro.
		/// </remarks>
		public static IPainter GetProperty_Painter(this ISDFGraphicalView sdfgraphicalviewIntf)
		{
			object retObj = sdfgraphicalviewIntf.Internal_GetProperty_Painter();
			return retObj as IPainter;
		}

		/// <summary>
		/// Converts a screen position to client mils. Each call builds a new DXP.Point from the
		/// host result, so changing it does not affect the view.
		/// </summary>
		public static DXP.Point ScreenToClientMils(this ISDFGraphicalView sdfgraphicalviewIntf, DXP.Point argP)
		{
			DXP.IPoint argPObj = argP;
			object retObj = sdfgraphicalviewIntf.Internal_ScreenToClientMils(argPObj);
			return new DXP.Point(retObj as DXP.IPoint);
		}

		/// <summary>
		/// Reverse of ScreenToClientMils; the two directions need not round-trip exactly, because
		/// mils and pixels differ in resolution.
		/// </summary>
		public static DXP.Point ClientMilsToScreen(this ISDFGraphicalView sdfgraphicalviewIntf, DXP.Point argP)
		{
			DXP.IPoint argPObj = argP;
			object retObj = sdfgraphicalviewIntf.Internal_ClientMilsToScreen(argPObj);
			return new DXP.Point(retObj as DXP.IPoint);
		}

		public static IPrimitive GetEditablePrimitiveAtXY(this ISDFGraphicalView sdfgraphicalviewIntf, int argX, int argY)
		{
			// Returns null where no editable primitive lies at the given coordinates.
			object retObj = sdfgraphicalviewIntf.Internal_GetEditablePrimitiveAtXY(argX, argY);
			return retObj as IPrimitive;
		}

		public static void GraphicallyInvalidate(this ISDFGraphicalView sdfgraphicalviewIntf, IPrimitive argPrimitive)
		{
			object argPrimitiveObj = argPrimitive;
			sdfgraphicalviewIntf.GraphicallyInvalidate(argPrimitiveObj);
		}

		public static void GraphicallyHighlight(this ISDFGraphicalView sdfgraphicalviewIntf, IPrimitive argPrimitive, bool argHide)
		{
			object argPrimitiveObj = argPrimitive;
			sdfgraphicalviewIntf.GraphicallyHighlight(argPrimitiveObj, argHide);
		}

		/// <summary>
		/// The device context handle is passed as a raw unsigned value, and the caller keeps
		/// ownership of it.
		/// </summary>
		public static void DrawPrimitiveToDC(this ISDFGraphicalView sdfgraphicalviewIntf, uint argDC, IPrimitive argPrimitive)
		{
			object argPrimitiveObj = argPrimitive;
			sdfgraphicalviewIntf.DrawPrimitiveToDC(argDC, argPrimitiveObj);
		}

		/// <summary>
		/// A null plot is passed through unchanged; how the host handles it is decided there.
		/// </summary>
		public static void ZoomToRect(this ISDFGraphicalView sdfgraphicalviewIntf, DXP.Rect argRect, bool argZoomAtCursorFlag, IPlot argPlot)
		{
			DXP.IRect argRectObj = argRect;
			object argPlotObj = argPlot;
			sdfgraphicalviewIntf.ZoomToRect(argRectObj, argZoomAtCursorFlag, argPlotObj);
		}

		public static int GetChartTabDropIndex(this ISDFGraphicalView sdfgraphicalviewIntf, DXP.Point argMousePos, ref int argScrollInterval, ref int argScrollDir)
		{
			DXP.IPoint argMousePosObj = argMousePos;
			// Both scroll values are ref outputs that the host fills in during a drag over the
			// chart tabs.
			int retVal = sdfgraphicalviewIntf.GetChartTabDropIndex(argMousePosObj, ref argScrollInterval, ref argScrollDir);
			return retVal;
		}

		/// <remarks>
		/// Used in shell scripts to override GetChartTab ***FOR drag n drop FUNCTIONALITY USE***
		/// </remarks>
		public static DXP.Point GetChartTabInsertionPoint(this ISDFGraphicalView sdfgraphicalviewIntf, int argTabIndex)
		{
			// The insertion point is wrapped in a new DXP.Point built from the host's IPoint
			// result.
			object retObj = sdfgraphicalviewIntf.Internal_GetChartTabInsertionPoint(argTabIndex);
			return new DXP.Point(retObj as DXP.IPoint);
		}

		public static void EnableCursor(this ISDFGraphicalView sdfgraphicalviewIntf, int argCursorIndex, IPlottedWave argWave)
		{
			// The cursor index and wave pass through unchanged; the wave must be a plotted wave,
			// not a source wave.
			object argWaveObj = argWave;
			sdfgraphicalviewIntf.EnableCursor(argCursorIndex, argWaveObj);
		}
	}
}
