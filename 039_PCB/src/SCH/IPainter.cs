/*
 * Typed extension wrappers over IPainter, whose raw members exchange rects, colors, modes and font
 * styles as objects, ints and transport sets. Most helpers convert their typed argument down to
 * the raw form (Rect to IRect, enum to int, font style set to a mask), call the matching raw
 * member, and convert the result back up. Returned objects are cast with as to IRect and wrapped
 * in a new Rect, and returned ints are cast back to the enum. The helpers hold no state, so each
 * call goes straight to the painter instance it extends.
 */
using DXP;

namespace SCH
{
	/// <remarks>
	/// Used for an author or the core to paint parts, component and groups of that component.
	/// </remarks>
	public interface IPainter
	{
		/// <summary>
		/// Raw members take rects and points as DXP interfaces, return rects as object, and carry
		/// enum values as int; callers get typed values by going through IPainterHelper.
		/// </summary>
		object Internal_SetViewRect(DXP.IRect argRect);
		object Internal_GetViewRect();
		object Internal_SetClipRect(DXP.IRect argRect);
		object Internal_GetClipRect();
		int Internal_SetPenColor(int argColor);
		int Internal_GetPenColor();
		int Internal_SetPenMode(int argMode);
		int Internal_SetBrushColor(int argColor);
		int Internal_GetBrushColor();
		int Internal_SetFontColor(int argColor);
		/// <summary>
		/// Font style crosses this boundary as an ITransportSet rather than an enum set;
		/// SetFontStyle builds it and reads it back.
		/// </summary>
		DXP.ITransportSet Internal_SetFontStyle(DXP.ITransportSet argStyle);
		void Export_ToScreen_Paint(object argPrimitive);
		void Export_ToScreen_Update(object argPrimitive, double argNewXPlotValue);
		void Export_ToScreen_HighLight(object argPrimitive, bool argHide);
		void DrawRect(DXP.IRect argRect, ushort argPenStyle);
		void DoCircle(DXP.IPoint argTopLeft, int argDiameter);
		void DrawWaveScrollArrow(DXP.IRect argR, int argDirVal, bool argHiLight);
		void DoFillRect(DXP.IRect argRect);
		void DrawSelectionButton(DXP.IRect argRect, bool argSelected);
	}
	public static class IPainterHelper
	{
		/// <summary>
		/// The object the raw setter returns is cast with as, so anything that is not an IRect
		/// reaches the Rect constructor as null.
		/// </summary>
		public static DXP.Rect SetViewRect(this IPainter painterIntf, DXP.Rect argRect)
		{
			DXP.IRect argRectObj = argRect;
			object retObj = painterIntf.Internal_SetViewRect(argRectObj);
			return new DXP.Rect(retObj as DXP.IRect);
		}

		public static DXP.Rect GetViewRect(this IPainter painterIntf)
		{
			object retObj = painterIntf.Internal_GetViewRect();
			return new DXP.Rect(retObj as DXP.IRect);
		}

		public static DXP.Rect SetClipRect(this IPainter painterIntf, DXP.Rect argRect)
		{
			DXP.IRect argRectObj = argRect;
			object retObj = painterIntf.Internal_SetClipRect(argRectObj);
			return new DXP.Rect(retObj as DXP.IRect);
		}

		public static DXP.Rect GetClipRect(this IPainter painterIntf)
		{
			object retObj = painterIntf.Internal_GetClipRect();
			return new DXP.Rect(retObj as DXP.IRect);
		}

		/// <summary>
		/// Color goes in and comes out as a plain int with no conversion, so the result is exactly
		/// what the raw setter reports.
		/// </summary>
		public static int SetPenColor(this IPainter painterIntf, int argColor)
		{
			int argColorInt = argColor;
			int retValInt = painterIntf.Internal_SetPenColor(argColorInt);
			return retValInt;
		}

		public static int GetPenColor(this IPainter painterIntf)
		{
			int retValInt = painterIntf.Internal_GetPenColor();
			return retValInt;
		}

		/// <summary>
		/// The cast back from int does not check the value, so a returned number with no TPenMode
		/// member still comes back as a TPenMode holding that number.
		/// </summary>
		public static TPenMode SetPenMode(this IPainter painterIntf, TPenMode argMode)
		{
			int argModeInt = (int) argMode;
			int retValInt = painterIntf.Internal_SetPenMode(argModeInt);
			return (TPenMode) retValInt;
		}

		public static int SetBrushColor(this IPainter painterIntf, int argColor)
		{
			int argColorInt = argColor;
			int retValInt = painterIntf.Internal_SetBrushColor(argColorInt);
			return retValInt;
		}

		public static int GetBrushColor(this IPainter painterIntf)
		{
			int retValInt = painterIntf.Internal_GetBrushColor();
			return retValInt;
		}

		public static int SetFontColor(this IPainter painterIntf, int argColor)
		{
			int argColorInt = argColor;
			int retValInt = painterIntf.Internal_SetFontColor(argColorInt);
			return retValInt;
		}

		/// <summary>
		/// The set is packed with GetSetMask and the returned set is unpacked with GetEnumSet. Both
		/// calls take the same argument 4, so keep them equal; otherwise the result is decoded
		/// differently from how the argument was encoded.
		/// </summary>
		public static DXP.TFontStyleSet SetFontStyle(this IPainter painterIntf, DXP.TFontStyleSet argStyle)
		{
			DXP.ITransportSet argStyleObj = new DXP.TransportSet(DXP.SetHelper<DXP.TFontStyle>.GetSetMask(argStyle, 4));
			DXP.ITransportSet retObj = painterIntf.Internal_SetFontStyle(argStyleObj);
			return new DXP.TFontStyleSet(DXP.SetHelper<DXP.TFontStyle>.GetEnumSet(retObj, 4));
		}

		/// <summary>
		/// The primitive is upcast to object for the raw call, and a null primitive is passed on as
		/// null.
		/// </summary>
		public static void Export_ToScreen_Paint(this IPainter painterIntf, IPrimitive argPrimitive)
		{
			object argPrimitiveObj = argPrimitive;
			painterIntf.Export_ToScreen_Paint(argPrimitiveObj);
		}

		public static void Export_ToScreen_Update(this IPainter painterIntf, IPrimitive argPrimitive, double argNewXPlotValue)
		{
			object argPrimitiveObj = argPrimitive;
			painterIntf.Export_ToScreen_Update(argPrimitiveObj, argNewXPlotValue);
		}

		public static void Export_ToScreen_HighLight(this IPainter painterIntf, IPrimitive argPrimitive, bool argHide)
		{
			object argPrimitiveObj = argPrimitive;
			painterIntf.Export_ToScreen_HighLight(argPrimitiveObj, argHide);
		}

		public static void DrawRect(this IPainter painterIntf, DXP.Rect argRect, ushort argPenStyle)
		{
			DXP.IRect argRectObj = argRect;
			painterIntf.DrawRect(argRectObj, argPenStyle);
		}

		public static void DoCircle(this IPainter painterIntf, DXP.Point argTopLeft, int argDiameter)
		{
			DXP.IPoint argTopLeftObj = argTopLeft;
			painterIntf.DoCircle(argTopLeftObj, argDiameter);
		}

		/// <summary>
		/// The direction enum is sent as its underlying int value.
		/// </summary>
		public static void DrawWaveScrollArrow(this IPainter painterIntf, DXP.Rect argR, TScrollArrowDirection argDir, bool argHiLight)
		{
			DXP.IRect argRObj = argR;
			int argDirInt = (int) argDir;
			painterIntf.DrawWaveScrollArrow(argRObj, argDirInt, argHiLight);
		}

		public static void DoFillRect(this IPainter painterIntf, DXP.Rect argRect)
		{
			DXP.IRect argRectObj = argRect;
			painterIntf.DoFillRect(argRectObj);
		}

		public static void DrawSelectionButton(this IPainter painterIntf, DXP.Rect argRect, bool argSelected)
		{
			DXP.IRect argRectObj = argRect;
			painterIntf.DrawSelectionButton(argRectObj, argSelected);
		}
	}
}
