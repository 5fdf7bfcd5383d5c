/*
 * Declares the dispatch contract for a via primitive, extending IPCB_Primitive with location, a
 * layer span, hole and pad sizes, per-layer stack sizes, plane connections, solder-mask and
 * hole-tolerance settings, and counter-hole queries. The interface is IDispatch-only, so every
 * call goes through Invoke with the DispId on its member. That means the numbers bind to the host
 * object, not the method names and not their order. Many values come as GetState_/SetState_ pairs
 * with matching types. Members marked EditorBrowsable Never are hidden from IntelliSense but can
 * still be called.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB
{
	// PCB_Via
	[Guid("00020400-0000-0000-C000-000000000046")]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	/// <summary>
	/// <para>
	///   &lt;p&gt;
	///     Iterface that represents a Via
	///   &lt;/p&gt;
	/// </para>
	/// <para>
	///   &lt;p&gt;
	///     A via is a connection between two design levels, that is not related to any specific component pad.
	///   &lt;/p&gt;
	///  	&lt;p&gt;
	///     The start and stop layers of a via cannot change from plane to signal. &lt;/p&gt;
	/// </para>
	/// </summary>
	public interface IPCB_Via : IPCB_Primitive
	{
		/// <summary>
		/// Mode is read here and written by SetState_Mode, both as a bare int, and no enum in this
		/// interface limits its range.
		/// </summary>
		[DispId(506083)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		int Internal_GetState_Mode();

		/// <summary>
		/// Location is split into separate int getters and setters for X and Y, so moving a via
		/// takes two dispatch calls.
		/// </summary>
		[DispId(506084)]
		int GetState_XLocation();

		[DispId(506085)]
		int GetState_YLocation();

		/// <summary>
		/// Plane connection is keyed by a plain int layer, while the size queries below take an
		/// IV7_Layer object, so the two groups of calls use different layer arguments.
		/// </summary>
		[DispId(506086)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		bool GetState_IsConnectedToPlane(int argLayer);

		[DispId(506087)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		IV7_Layer Internal_GetState_LowLayer();

		[DispId(506088)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		IV7_Layer Internal_GetState_HighLayer();

		/// <summary>
		/// Start and stop layers come back as untyped object, unlike the IV7_Layer low and high
		/// layers above, so the caller must cast or late-bind the result. No matching setters are
		/// declared here.
		/// </summary>
		[DispId(506089)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetState_StartLayer();

		[DispId(506090)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetState_StopLayer();

		[DispId(506091)]
		int GetState_HoleSize();

		[DispId(506092)]
		int GetState_Size();

		/// <summary>
		/// SizeOnLayer and StackSizeOnLayer are separate per-layer values, each with its own setter
		/// further down that takes the same IV7_Layer argument.
		/// </summary>
		[DispId(506093)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		int GetState_SizeOnLayer(IV7_Layer argLayer);

		[DispId(506094)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		int GetState_StackSizeOnLayer(IV7_Layer argLayer);

		[DispId(506095)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		int Internal_GetState_ShapeOnLayer(IV7_Layer argLayer);

		/// <summary>
		/// The pad cache is exchanged as an IV7_PadCache object through this getter and
		/// SetState_Cache.
		/// </summary>
		[DispId(506096)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		IV7_PadCache Internal_GetState_Cache();

		[DispId(506097)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SetState_Mode(int argMode);

		[DispId(506098)]
		void SetState_XLocation(int argX);

		[DispId(506099)]
		void SetState_YLocation(int argY);

		[DispId(506100)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SetState_LowLayer(IV7_Layer argL);

		[DispId(506101)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SetState_HighLayer(IV7_Layer argL);

		/// <summary>
		/// Takes the same int layer key as GetState_IsConnectedToPlane, which keeps the
		/// plane-connection calls apart from the IV7_Layer-keyed size calls.
		/// </summary>
		[DispId(506102)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SetState_IsConnectedToPlane(int argLayer, bool argValue);

		[DispId(506103)]
		void SetState_HoleSize(int argValue);

		[DispId(506104)]
		void SetState_Size(int argSize);

		[DispId(506105)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SetState_SizeOnLayer(IV7_Layer argLayer, int argSize);

		[DispId(506106)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SetState_StackSizeOnLayer(IV7_Layer argLayer, int argSize);

		[DispId(506107)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SetState_Cache(IV7_PadCache argValue);

		/// <summary>
		/// Plane connection style is also keyed by an int layer and returned as a bare int, and no
		/// setter for it is declared.
		/// </summary>
		[DispId(506108)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		int Internal_PlaneConnectionStyleForLayer(int argLayer);

		/// <summary>
		/// The pivot is given as two ints and the angle as a double, so pivot and angle use
		/// different numeric types.
		/// </summary>
		[DispId(506109)]
		void RotateAroundXY(int argX, int argY, double argngle);

		[DispId(506110)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		bool IntersectLayer(IV7_Layer argLayer);

		[DispId(506111)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_DefinitionLayerIterator();

		[DispId(506112)]
		void ClearStackSizes();

		/// <summary>
		/// From here the DispIds jump to higher blocks. Because binding is by DispId, each value
		/// must stay exactly as declared, whatever order the members appear in.
		/// </summary>
		[DispId(510392)]
		int GetState_Height();

		[DispId(510426)]
		bool GetState_SolderMaskExpansionFromHoleEdge();

		[DispId(510427)]
		void SetState_SolderMaskExpansionFromHoleEdge(bool argValue);

		/// <summary>
		/// The positive and negative hole tolerances are two independent ints, each with its own
		/// setter. Nothing in the interface ties them to GetState_HoleSize.
		/// </summary>
		[DispId(513499)]
		int GetState_HolePositiveTolerance();

		[DispId(513500)]
		void SetState_HolePositiveTolerance(int argValue);

		[DispId(513501)]
		int GetState_HoleNegativeTolerance();

		[DispId(513502)]
		void SetState_HoleNegativeTolerance(int argValue);

		[DispId(513565)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetState_TemplateLink();

		/// <summary>
		/// IsCounterHole is a plain bool test, while the parameters behind it come back from
		/// Internal_GetCounterHole_Params as an untyped object.
		/// </summary>
		[DispId(524974)]
		bool IsCounterHole();

		[DispId(524975)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetCounterHole_Params();
	}
}
