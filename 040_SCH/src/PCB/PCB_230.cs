/*
 * Declares late-bound COM dispatch interfaces for a PCB object model: TrueType font records and
 * their cache, test point style and usage rules, text primitives (plain, TrueType, inverted,
 * barcode and multiline), trace impedance settings and straight tracks. Every interface is marked
 * InterfaceIsIDispatch and all of them carry the same Guid. A call therefore never binds to a
 * vtable slot; the runtime sends it through IDispatch.Invoke using the member's DispId. State is
 * reached through paired GetState_/SetState_ methods and lives in the object behind the interface,
 * not in these declarations. Members marked EditorBrowsable Never stay callable but are hidden
 * from IntelliSense.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace PCB;

/// <summary>
/// Because dispatch goes by DispId, the order of members in the source does not matter. A new
/// member needs a DispId no other member uses, or Invoke will reach the wrong method.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IPCB_TTFontData
{
	[DispId(506158)]
	bool IsEmbedded();

	[DispId(506159)]
	bool FontExists();

	/// <summary>
	/// The four arguments have the same types as the values IPCB_Text exposes through
	/// GetState_FontName, GetState_Bold, GetState_Italic and GetState_CharSet (string, bool, bool,
	/// byte). A text's font settings can therefore be passed straight in for comparison.
	/// </summary>
	[DispId(506160)]
	bool IsSame(string argFaceName, bool argBold, bool argItalic, byte argCharSet);

	[DispId(506161)]
	string GetState_FontFullName();

	[DispId(506162)]
	string GetState_FontFaceName();

	[DispId(506163)]
	string GetState_FontStyleName();

	[DispId(506164)]
	bool GetState_Bold();

	[DispId(506165)]
	bool GetState_Italic();

	[DispId(506166)]
	bool GetState_CanEmbed();

	/// <summary>
	/// The handle comes back as a plain object, so the caller must cast it to whatever type it
	/// expects before use.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[DispId(506167)]
	object Internal_GetState_EmbeddedFontHandle();

	[DispId(506168)]
	byte GetState_CharSet();

	[DispId(506169)]
	int GetState_RefCount();

	/// <summary>
	/// AddRef and Release are ordinary dispatched members with their own DispIds. They are distinct
	/// from the IUnknown AddRef and Release that the runtime callable wrapper manages for the COM
	/// object itself.
	/// </summary>
	[DispId(506170)]
	int AddRef();

	[DispId(506171)]
	int Release();
}
/// <summary>
/// Holds no state of its own in this declaration. It exposes a count, indexed access and a name
/// lookup on the implementing cache object.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IPCB_TTFontsCache
{
	[DispId(506172)]
	int GetState_FontsCount();

	/// <summary>
	/// Returned as object rather than IPCB_TTFontData, so callers have to cast the result
	/// themselves; argI is paired with GetState_FontsCount for enumeration.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[DispId(506173)]
	object Internal_GetState_Font(int argI);

	/// <summary>
	/// Takes the same face, bold, italic and charset keys as IPCB_TTFontData.IsSame. The extra
	/// argWarnIfMissing flag is the only input that does not describe the font itself.
	/// </summary>
	[DispId(506174)]
	string GetLocalizedFontName(string argFontName, bool argBold, bool argItalic, byte argCharSet, bool argWarnIfMissing);
}
/// <summary>
/// Getters occupy DispIds 506760 to 506774 and setters 506775 to 506789, in the same order. Each
/// setter's DispId is therefore its getter's plus 15; for example, GetState_MinSize is 506761 and
/// SetState_MinSize is 506776.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IPCB_TestPointStyleRule : IPCB_Rule, IPCB_Primitive
{
	[DispId(506760)]
	bool GetState_TestpointUnderComponent();

	[DispId(506761)]
	int GetState_MinSize();

	[DispId(506762)]
	int GetState_MaxSize();

	[DispId(506763)]
	int GetState_PreferedSize();

	[DispId(506764)]
	int GetState_MinHoleSize();

	[DispId(506765)]
	int GetState_MaxHoleSize();

	[DispId(506766)]
	int GetState_PreferedHoleSize();

	[DispId(506767)]
	bool GetState_UseGrid();

	/// <summary>
	/// The grid origin is exchanged as an ICoordPoint. Both its getter and its setter are hidden
	/// from IntelliSense, unlike the plain int grid values beside them.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[DispId(506768)]
	ICoordPoint Internal_GetState_GridOrigin();

	[DispId(506769)]
	int GetState_TestpointGrid();

	[DispId(506770)]
	int GetState_GridTolerance();

	[DispId(506771)]
	int GetState_MinSpacing();

	[DispId(506772)]
	int GetState_CompBodyClearance();

	[DispId(506773)]
	int GetState_BoardEdgeClearance();

	/// <summary>
	/// Allowed sides are passed as a DXP.ITransportSet rather than a bool or int. Read and write it
	/// through the two hidden members only.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[DispId(506774)]
	DXP.ITransportSet Internal_GetState_AllowedSide();

	[DispId(506775)]
	void SetState_TestpointUnderComponent(bool argValue);

	[DispId(506776)]
	void SetState_MinSize(int argValue);

	[DispId(506777)]
	void SetState_MaxSize(int argValue);

	[DispId(506778)]
	void SetState_PreferedSize(int argValue);

	[DispId(506779)]
	void SetState_MinHoleSize(int argValue);

	[DispId(506780)]
	void SetState_MaxHoleSize(int argValue);

	[DispId(506781)]
	void SetState_PreferedHoleSize(int argValue);

	[DispId(506782)]
	void SetState_UseGrid(bool argValue);

	[EditorBrowsable(EditorBrowsableState.Never)]
	[DispId(506783)]
	void SetState_GridOrigin(ICoordPoint argValue);

	[DispId(506784)]
	void SetState_TestpointGrid(int argValue);

	[DispId(506785)]
	void SetState_GridTolerance(int argValue);

	[DispId(506786)]
	void SetState_MinSpacing(int argValue);

	[DispId(506787)]
	void SetState_CompBodyClearance(int argValue);

	[DispId(506788)]
	void SetState_BoardEdgeClearance(int argValue);

	[EditorBrowsable(EditorBrowsableState.Never)]
	[DispId(506789)]
	void SetState_AllowedSide(DXP.ITransportSet argValue);
}
/// <summary>
/// Validity is an int behind hidden accessors, while AllowMultipleOnNet is a visible bool pair.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IPCB_TestPointUsage : IPCB_Rule, IPCB_Primitive
{
	[EditorBrowsable(EditorBrowsableState.Never)]
	[DispId(506790)]
	int Internal_GetState_Valid();

	[DispId(506791)]
	bool GetState_AllowMultipleOnNet();

	[EditorBrowsable(EditorBrowsableState.Never)]
	[DispId(506792)]
	void SetState_Valid(int argValue);

	[DispId(506793)]
	void SetState_AllowMultipleOnNet(bool argValue);
}
/// <summary>
/// Inherits IPCB_RectangularPrimitive and IPCB_Primitive and adds settings for stroke and TrueType
/// text, inverted rectangles, barcodes and multiline layout. Most values are int or bool and come
/// as GetState_/SetState_ pairs, but a few members here have only a getter.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IPCB_Text : IPCB_RectangularPrimitive, IPCB_Primitive
{
	[DispId(505506)]
	int GetState_Size();

	[DispId(505507)]
	short GetState_FontID();

	[DispId(505508)]
	string GetState_Text();

	[DispId(505509)]
	int GetState_Width();

	[DispId(505510)]
	bool GetState_Mirror();

	[DispId(505511)]
	string GetState_UnderlyingString();

	/// <summary>
	/// ConvertedString has no setter on this interface; only UnderlyingString can be written.
	/// </summary>
	[DispId(505512)]
	string GetState_ConvertedString();

	[DispId(505513)]
	bool GetState_UseTTFonts();

	[DispId(505514)]
	bool GetState_Bold();

	[DispId(505515)]
	bool GetState_Italic();

	[DispId(505516)]
	string GetState_FontName();

	[DispId(505517)]
	bool GetState_Inverted();

	[DispId(505518)]
	int GetState_InvertedTTTextBorder();

	[DispId(505519)]
	byte GetState_CharSet();

	[DispId(505520)]
	void SetState_Size(int argSize);

	[DispId(505521)]
	void SetState_FontID(short argFontID);

	[DispId(505522)]
	void SetState_Text(string argText);

	[DispId(505523)]
	void SetState_Width(int argWidth);

	[DispId(505524)]
	void SetState_Mirror(bool argMirror);

	[DispId(505525)]
	void SetState_UnderlyingString(string argValue);

	[DispId(505526)]
	void SetState_UseTTFonts(bool argUseTTFonts);

	[DispId(505527)]
	void SetState_Bold(bool argBold);

	[DispId(505528)]
	void SetState_Italic(bool argItalic);

	[DispId(505529)]
	void SetState_FontName(string argFontName);

	[DispId(505530)]
	void SetState_Inverted(bool argInverted);

	[DispId(505531)]
	void SetState_InvertedTTTextBorder(int argBorder);

	[DispId(505532)]
	void SetState_CharSet(byte argCharSet);

	[DispId(505533)]
	bool IsHidden_1();

	[DispId(505534)]
	bool IsDesignator();

	[DispId(505535)]
	bool IsComment();

	[DispId(505536)]
	bool InAutoDimension();

	[DispId(505537)]
	string GetDesignatorDisplayString();

	/// <summary>
	/// The rotation handle comes back as an ICoordPoint through a hidden member, and there is no
	/// setter for it.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[DispId(505538)]
	ICoordPoint Internal_RotationHandle();

	/// <summary>
	/// Returned as object; it takes no text argument, unlike the _1 variant further down.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[DispId(505539)]
	object Internal_GetTrueTypeTextOutlineGeometricPolygon();

	[DispId(505540)]
	int GetState_TTFTextWidth();

	[DispId(505541)]
	int GetState_TTFTextHeight();

	[DispId(505542)]
	int GetState_InvRectWidth();

	[DispId(505543)]
	int GetState_InvRectHeight();

	[DispId(505544)]
	bool GetState_UseInvertedRectangle();

	/// <summary>
	/// Justification for the inverted rectangle is an int behind hidden accessors, whereas the
	/// rectangle's width, height and offset are visible int pairs.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[DispId(505545)]
	int Internal_GetState_TTFInvertedTextJustify();

	[DispId(505546)]
	int GetState_TTFOffsetFromInvertedRect();

	[DispId(505547)]
	void SetState_TTFTextWidth(int argValue);

	[DispId(505548)]
	void SetState_TTFTextHeight(int argValue);

	[DispId(505549)]
	void SetState_InvRectWidth(int argValue);

	[DispId(505550)]
	void SetState_InvRectHeight(int argValue);

	[DispId(505551)]
	void SetState_UseInvertedRectangle(bool argValue);

	[EditorBrowsable(EditorBrowsableState.Never)]
	[DispId(505552)]
	void SetState_TTFInvertedTextJustify(int argValue);

	[DispId(505553)]
	void SetState_TTFOffsetFromInvertedRect(int argValue);

	/// <summary>
	/// Barcode dimensions and margins are int getters, each with a matching setter below. Kind,
	/// render mode and text kind are ints kept behind hidden members.
	/// </summary>
	[DispId(505554)]
	int GetState_BarCodeFullWidth();

	[DispId(505555)]
	int GetState_BarCodeFullHeight();

	[DispId(505556)]
	int GetState_BarCodeXMargin();

	[DispId(505557)]
	int GetState_BarCodeYMargin();

	[DispId(505558)]
	int GetState_BarCodeMinWidth();

	[EditorBrowsable(EditorBrowsableState.Never)]
	[DispId(505559)]
	int Internal_GetState_BarCodeKind();

	[EditorBrowsable(EditorBrowsableState.Never)]
	[DispId(505560)]
	int Internal_GetState_BarCodeRenderMode();

	[EditorBrowsable(EditorBrowsableState.Never)]
	[DispId(505561)]
	int Internal_GetState_TextKind();

	[DispId(505562)]
	bool GetState_BarCodeInverted();

	[DispId(505563)]
	string GetState_BarCodeFontName();

	[DispId(505564)]
	void SetState_BarCodeFullWidth(int argValue);

	[DispId(505565)]
	void SetState_BarCodeFullHeight(int argValue);

	[DispId(505566)]
	void SetState_BarCodeXMargin(int argValue);

	[DispId(505567)]
	void SetState_BarCodeYMargin(int argValue);

	[DispId(505568)]
	void SetState_BarCodeMinWidth(int argValue);

	[EditorBrowsable(EditorBrowsableState.Never)]
	[DispId(505569)]
	void SetState_BarCodeKind(int argValue);

	[EditorBrowsable(EditorBrowsableState.Never)]
	[DispId(505570)]
	void SetState_BarCodeRenderMode(int argValue);

	[EditorBrowsable(EditorBrowsableState.Never)]
	[DispId(505571)]
	void SetState_TextKind(int argValue);

	[DispId(505572)]
	void SetState_BarCodeInverted(bool argValue);

	[DispId(505573)]
	void SetState_BarCodeFontName(string argValue);

	/// <summary>
	/// The bit pattern is exposed as a string and is read-only here.
	/// </summary>
	[DispId(505574)]
	string GetState_BarCodeBitPattern();

	[DispId(505575)]
	bool GetState_BarCodeShowText();

	[DispId(505576)]
	void SetState_BarCodeShowText(bool argValue);

	/// <summary>
	/// Takes the text to outline as argText and returns the polygon as object. It has its own
	/// DispId, separate from the no-argument version.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[DispId(505577)]
	object Internal_GetTrueTypeTextOutlineGeometricPolygon_1(string argText);

	[DispId(508162)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_ConvertToStrokeArray();

	/// <summary>
	/// Multiline members use a later DispId range starting at 510439. WordWrap and
	/// MultilineTextResizeEnabled have no setter on this interface.
	/// </summary>
	[DispId(510439)]
	bool GetState_Multiline();

	[DispId(510440)]
	bool GetState_WordWrap();

	[DispId(510441)]
	int GetState_MultilineTextWidth();

	[DispId(510442)]
	int GetState_MultilineTextHeight();

	[DispId(510443)]
	bool GetState_MultilineTextResizeEnabled();

	[EditorBrowsable(EditorBrowsableState.Never)]
	[DispId(510444)]
	int Internal_GetState_MultilineTextAutoPosition();

	[DispId(510445)]
	void SetState_Multiline(bool argValue);

	/// <summary>
	/// Height is declared before width and also takes the lower DispId (510446 versus 510447). This
	/// does not matter, because calls resolve by DispId.
	/// </summary>
	[DispId(510446)]
	void SetState_MultilineTextHeight(int argHeight);

	[DispId(510447)]
	void SetState_MultilineTextWidth(int argWidth);

	[EditorBrowsable(EditorBrowsableState.Never)]
	[DispId(510448)]
	void SetState_MultilineTextAutoPosition(int argutoPosition);

	[EditorBrowsable(EditorBrowsableState.Never)]
	[DispId(510868)]
	int Internal_GetState_BorderSpaceType();

	[EditorBrowsable(EditorBrowsableState.Never)]
	[DispId(510869)]
	void SetState_BorderSpaceType(int argValue);

	/// <summary>
	/// Returns a bool; callers can test it before changing MultilineTextWidth or
	/// MultilineTextHeight.
	/// </summary>
	[DispId(510877)]
	bool CanEditMultilineRectSize();
}
/// <summary>
/// Extends IPCB_Text, so every IPCB_Text member is also callable through this interface by its
/// original DispId. The base interfaces are listed again alongside it.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IPCB_Text3 : IPCB_Text, IPCB_RectangularPrimitive, IPCB_Primitive
{
	/// <summary>
	/// Snap point X and Y are separate int getter and setter pairs; AdvanceSnapping is a bool pair
	/// with DispIds in a later range.
	/// </summary>
	[DispId(513780)]
	int GetState_SnapPointX();

	[DispId(513781)]
	void SetState_SnapPointX(int argValue);

	[DispId(513782)]
	int GetState_SnapPointY();

	[DispId(513783)]
	void SetState_SnapPointY(int argValue);

	[DispId(522241)]
	bool GetState_AdvanceSnapping();

	[DispId(522242)]
	void SetState_AdvanceSnapping(bool argValue);

	[DispId(513910)]
	void UpdateTextPosition();

	/// <summary>
	/// The target is passed as an untyped object and the copy mode as an int. Both are hidden from
	/// IntelliSense.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[DispId(521476)]
	void CopyTo(object argP, int argCopyMode);

	[DispId(522279)]
	void PushJustificationCenter(bool argPushState);

	[DispId(522281)]
	void RepositionAfterPush();

	[DispId(523424)]
	int StringXPosition();

	[DispId(523425)]
	int StringYPosition();

	/// <summary>
	/// The text bounding rectangle comes back as an ICoordRect through a hidden member.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[DispId(523915)]
	ICoordRect Internal_GetActualTextBr();
}
/// <summary>
/// Unlike the rule interfaces above, this one does not extend IPCB_Rule or IPCB_Primitive. Layers
/// and the profile are exchanged through hidden members typed as IV7_Layer or object. The numeric
/// settings mix int for widths, gaps and thicknesses with double for impedance, error, etch factor
/// and propagation speed.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IPCB_TraceImpedance
{
	[EditorBrowsable(EditorBrowsableState.Never)]
	[DispId(520336)]
	object Internal_GetState_ImpedanceProfile();

	[EditorBrowsable(EditorBrowsableState.Never)]
	[DispId(520337)]
	object Internal_GetState_SubStack();

	[EditorBrowsable(EditorBrowsableState.Never)]
	[DispId(520338)]
	IV7_Layer Internal_GetState_Layer();

	[EditorBrowsable(EditorBrowsableState.Never)]
	[DispId(520339)]
	IV7_Layer Internal_GetState_RefTopLayer();

	[EditorBrowsable(EditorBrowsableState.Never)]
	[DispId(520340)]
	void SetState_RefTopLayer(IV7_Layer argValue);

	[EditorBrowsable(EditorBrowsableState.Never)]
	[DispId(520341)]
	IV7_Layer Internal_GetState_RefBottomLayer();

	[EditorBrowsable(EditorBrowsableState.Never)]
	[DispId(520342)]
	void SetState_RefBottomLayer(IV7_Layer argValue);

	[DispId(520343)]
	bool GetState_IsEnabled();

	[DispId(520344)]
	void SetState_IsEnabled(bool argValue);

	[DispId(520345)]
	bool GetState_IsTraceWidthLocked();

	[DispId(520346)]
	bool GetState_IsTraceGapLocked();

	[DispId(520347)]
	void SetState_IsTraceWidthLocked(bool argValue);

	[DispId(520348)]
	void SetState_IsTraceGapLocked(bool argValue);

	/// <summary>
	/// Calculated impedance and its error are doubles with setters, so callers can overwrite them
	/// directly.
	/// </summary>
	[DispId(520349)]
	double GetState_CalculatedImpedance();

	[DispId(520350)]
	void SetState_CalculatedImpedance(double argValue);

	[DispId(520353)]
	double GetState_ImpedanceError();

	[DispId(520354)]
	void SetState_ImpedanceError(double argValue);

	[DispId(520355)]
	int GetState_TraceWidth();

	[DispId(520356)]
	void SetState_TraceWidth(int argValue);

	/// <summary>
	/// The min and max width DispIds (520985 to 520988) sit outside the 5203xx range of the
	/// neighbouring members. Because lookup is by DispId, the order of declarations here does not
	/// need to match.
	/// </summary>
	[DispId(520985)]
	int GetState_TraceMinWidth();

	[DispId(520986)]
	void SetState_TraceMinWidth(int argValue);

	[DispId(520987)]
	int GetState_TraceMaxWidth();

	[DispId(520988)]
	void SetState_TraceMaxWidth(int argValue);

	[DispId(520678)]
	double GetState_EtchFactor();

	[DispId(520679)]
	void SetState_EtchFactor(double argValue);

	[DispId(520357)]
	int GetState_DiffPairGap();

	[DispId(520358)]
	void SetState_DiffPairGap(int argValue);

	/// <summary>
	/// The gap limits follow the same pattern as the width limits, with DispIds 521041 to 521044.
	/// </summary>
	[DispId(521041)]
	int GetState_DiffPairMinGap();

	[DispId(521042)]
	void SetState_DiffPairMinGap(int argValue);

	[DispId(521043)]
	int GetState_DiffPairMaxGap();

	[DispId(521044)]
	void SetState_DiffPairMaxGap(int argValue);

	[DispId(520359)]
	double GetState_PropagationSpeed();

	[DispId(520360)]
	void SetState_PropagationSpeed(double argValue);

	[DispId(522719)]
	int GetState_ClearanceToPlane();

	[DispId(522720)]
	void SetState_ClearanceToPlane(int argValue);

	/// <summary>
	/// The solder mask flag and its two thickness values come as separate getter and setter pairs
	/// in the 5234xx range.
	/// </summary>
	[DispId(523434)]
	bool GetState_UseSolderMask();

	[DispId(523435)]
	void SetState_UseSolderMask(bool argValue);

	[DispId(523436)]
	int GetState_SolderMaskThicknessBetweenTraces();

	[DispId(523437)]
	void SetState_SolderMaskThicknessBetweenTraces(int argValue);

	[DispId(523438)]
	int GetState_SolderMaskThicknessOnTopOfTraces();

	[DispId(523439)]
	void SetState_SolderMaskThicknessOnTopOfTraces(int argValue);
}
/// <summary>
/// Describes a straight track through two endpoints (X1, Y1) and (X2, Y2) plus a width, all as int.
/// Getters use DispIds 506073 to 506077 and setters 506078 to 506082, so each setter's DispId is
/// its getter's plus 5.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IPCB_Track : IPCB_Primitive
{
	[DispId(506073)]
	int GetState_X1();

	[DispId(506074)]
	int GetState_Y1();

	[DispId(506075)]
	int GetState_X2();

	[DispId(506076)]
	int GetState_Y2();

	[DispId(506077)]
	int GetState_Width();

	[DispId(506078)]
	void SetState_X1(int argValue);

	[DispId(506079)]
	void SetState_Y1(int argValue);

	[DispId(506080)]
	void SetState_X2(int argValue);

	[DispId(506081)]
	void SetState_Y2(int argValue);

	[DispId(506082)]
	void SetState_Width(int argValue);
}
