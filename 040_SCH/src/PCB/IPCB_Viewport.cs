/*
 * Declares the dispatch contract for a viewport, extending IPCB_RectangularPrimitive with a
 * viewport flag, a double scale, a rectangle and visibility. It also covers visible layers, a
 * title with font settings, and a view configuration held as two strings. Most values have a
 * getter and setter pair, but visible layers and the title object are read-only here.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB
{
	// PCB_Viewport
	[Guid("00020400-0000-0000-C000-000000000046")]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	public interface IPCB_Viewport : IPCB_RectangularPrimitive
	{
		[DispId(508134)]
		bool GetState_IsViewport();

		[DispId(508135)]
		void SetState_IsViewport(bool argValue);

		[DispId(508136)]
		double GetState_Scale();

		[DispId(508137)]
		void SetState_Scale(double argValue);

		[DispId(508138)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		ICoordRect Internal_GetState_ViewportRect();

		[DispId(508139)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SetState_ViewportRect(ICoordRect argValue);

		[DispId(508204)]
		bool GetState_ViewportVisible();

		[DispId(508205)]
		void SetState_ViewportVisible(bool argValue);

		[DispId(508215)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetState_VisibleLayers();

		[DispId(508216)]
		string GetState_ViewportTitle();

		[DispId(508217)]
		string GetState_TitleFontName();

		[DispId(508218)]
		int GetState_TitleFontSize();

		/// <summary>
		/// Font color is a uint, so it carries a full 32-bit unsigned value rather than a signed
		/// int.
		/// </summary>
		[DispId(508219)]
		uint GetState_TitleFontColor();

		/// <summary>
		/// The title object comes back as a 64-bit long rather than an object reference, and it has
		/// no setter.
		/// </summary>
		[DispId(508220)]
		long GetState_TitleObject();

		[DispId(508221)]
		void SetState_ViewportTitle(string argValue);

		[DispId(508222)]
		void SetState_TitleFontName(string argValue);

		[DispId(508223)]
		void SetState_TitleFontSize(int argValue);

		[DispId(508224)]
		void SetState_TitleFontColor(uint argValue);

		[DispId(510152)]
		string GetState_ViewConfigType();

		[DispId(510153)]
		void SetState_ViewConfigType(string argValue);

		[DispId(510154)]
		string GetState_ViewConfig();

		[DispId(510155)]
		void SetState_ViewConfig(string argValue);
	}
}
