/*
 * Declares the late-bound COM contract for a schematic pin. Every member carries a DispId, and the
 * interface is marked InterfaceIsIDispatch, so each call reaches the server through
 * IDispatch::Invoke with that number rather than through a vtable slot. Most members come in
 * SetState_/GetState_ pairs over one value each, with a few read-only queries alongside. Pairs
 * marked EditorBrowsable Never are hidden from IntelliSense, and their getter carries an Internal_
 * prefix. The interface also inherits ISch_ParametrizedGroup, ISch_GraphicalObject and
 * ISch_BasicContainer, so one pin reference reaches all of their members.
 */
namespace SCH
{
    /// <summary>
    /// InterfaceIsIDispatch makes every call here late-bound, so the order in which members are
    /// declared does not matter. Each DispId must match the number the COM server uses; changing
    /// one sends the call to a different member, or to none, at run time.
    /// </summary>
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    public interface ISch_Pin : ISch_ParametrizedGroup, ISch_GraphicalObject, ISch_BasicContainer
    {
        /// <summary>
        /// Setters run from DispId 502995 to 503014 in the order declared here. The matching
        /// getters start at 503016 and keep the same order, so each getter's number is its setter's
        /// plus 21: Name goes from 502995 to 503016, and SwapIdPartPin from 503014 to 503035.
        /// </summary>
        [System.Runtime.InteropServices.DispId(502995)]
        void SetState_Name(string argValue);

        [System.Runtime.InteropServices.DispId(502996)]
        void SetState_Designator(string argValue);

        /// <summary>
        /// Hidden members pass a bare int with no enum type in the signature, so callers must
        /// already know the encoding. The getter for each hidden setter is the Internal_-prefixed
        /// one further down.
        /// </summary>
        [System.Runtime.InteropServices.DispId(502997)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void SetState_Orientation(int argValue);

        [System.Runtime.InteropServices.DispId(502998)]
        void SetState_Width(int argValue);

        [System.Runtime.InteropServices.DispId(502999)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void SetState_FormalType(int argValue);

        [System.Runtime.InteropServices.DispId(503000)]
        void SetState_DefaultValue(string argValue);

        [System.Runtime.InteropServices.DispId(503001)]
        void SetState_Description(string argValue);

        [System.Runtime.InteropServices.DispId(503002)]
        void SetState_ShowName(bool argValue);

        [System.Runtime.InteropServices.DispId(503003)]
        void SetState_ShowDesignator(bool argValue);

        [System.Runtime.InteropServices.DispId(503004)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void SetState_Electrical(int argValue);

        [System.Runtime.InteropServices.DispId(503005)]
        void SetState_PinLength(int argValue);

        [System.Runtime.InteropServices.DispId(503006)]
        void SetState_IsHidden(bool argValue);

        [System.Runtime.InteropServices.DispId(503007)]
        void SetState_HiddenNetName(string argValue);

        [System.Runtime.InteropServices.DispId(503008)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void SetState_Symbol_Inner(int argValue);

        [System.Runtime.InteropServices.DispId(503009)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void SetState_Symbol_Outer(int argValue);

        [System.Runtime.InteropServices.DispId(503010)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void SetState_Symbol_InnerEdge(int argValue);

        [System.Runtime.InteropServices.DispId(503011)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void SetState_Symbol_OuterEdge(int argValue);

        /// <summary>
        /// Three swap identifiers are set independently as strings. The fourth, SwapIdPair, sits
        /// outside this run at 503039 and 503040, so its getter does not follow the plus-21 rule.
        /// </summary>
        [System.Runtime.InteropServices.DispId(503012)]
        void SetState_SwapIdPart(string argValue);

        [System.Runtime.InteropServices.DispId(503013)]
        void SetState_SwapIdPin(string argValue);

        [System.Runtime.InteropServices.DispId(503014)]
        void SetState_SwapIdPartPin(string argValue);

        /// <summary>
        /// Getters begin here; DispId 503015, between the setter and getter runs, is not declared
        /// in this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(503016)]
        string GetState_Name();

        [System.Runtime.InteropServices.DispId(503017)]
        string GetState_Designator();

        [System.Runtime.InteropServices.DispId(503018)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        int Internal_GetState_Orientation();

        [System.Runtime.InteropServices.DispId(503019)]
        int GetState_Width();

        [System.Runtime.InteropServices.DispId(503020)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        int Internal_GetState_FormalType();

        [System.Runtime.InteropServices.DispId(503021)]
        string GetState_DefaultValue();

        [System.Runtime.InteropServices.DispId(503022)]
        string GetState_Description();

        [System.Runtime.InteropServices.DispId(503023)]
        bool GetState_ShowName();

        [System.Runtime.InteropServices.DispId(503024)]
        bool GetState_ShowDesignator();

        [System.Runtime.InteropServices.DispId(503025)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        int Internal_GetState_Electrical();

        [System.Runtime.InteropServices.DispId(503026)]
        int GetState_PinLength();

        [System.Runtime.InteropServices.DispId(503027)]
        bool GetState_IsHidden();

        [System.Runtime.InteropServices.DispId(503028)]
        string GetState_HiddenNetName();

        [System.Runtime.InteropServices.DispId(503029)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        int Internal_GetState_Symbol_Inner();

        [System.Runtime.InteropServices.DispId(503030)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        int Internal_GetState_Symbol_Outer();

        [System.Runtime.InteropServices.DispId(503031)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        int Internal_GetState_Symbol_InnerEdge();

        [System.Runtime.InteropServices.DispId(503032)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        int Internal_GetState_Symbol_OuterEdge();

        [System.Runtime.InteropServices.DispId(503033)]
        string GetState_SwapIdPart();

        [System.Runtime.InteropServices.DispId(503034)]
        string GetState_SwapIdPin();

        [System.Runtime.InteropServices.DispId(503035)]
        string GetState_SwapIdPartPin();

        /// <summary>
        /// Returns the owning component as a plain object, so a caller has to cast it before use.
        /// It is the one hidden member here whose result is not an int.
        /// </summary>
        [System.Runtime.InteropServices.DispId(503037)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_OwnerSchComponent();

        /// <summary>
        /// This is not part of a get/set pair; no setter in this interface takes its value.
        /// </summary>
        [System.Runtime.InteropServices.DispId(503038)]
        string FullDesignator();

        /// <summary>
        /// The SwapIdPair setter is declared before its getter, at 503039 and then 503040.
        /// </summary>
        [System.Runtime.InteropServices.DispId(503039)]
        void SetState_SwapIdPair(string argValue);

        [System.Runtime.InteropServices.DispId(503040)]
        string GetState_SwapIdPair();

        /// <summary>
        /// The Name text layout block, DispIds 507109 to 507122, covers seven values, each with a
        /// getter and setter: PositionMode, RotationAnchor, RotationRelative, Margin, FontMode,
        /// CustomFontID and CustomColor. The Designator block at 507123 to 507136 repeats the same
        /// sequence, so every Designator DispId is the Name one plus 14; PositionMode, for example,
        /// goes from 507109 to 507123.
        /// </summary>
        [System.Runtime.InteropServices.DispId(507109)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        int Internal_GetState_Name_PositionMode();

        [System.Runtime.InteropServices.DispId(507110)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void SetState_Name_PositionMode(int argValue);

        /// <summary>
        /// In most pairs the getter takes the lower DispId, but RotationAnchor and RotationRelative
        /// put the setter first. Keep the numbers as they are rather than reordering by name.
        /// </summary>
        [System.Runtime.InteropServices.DispId(507111)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void SetState_Name_CustomPosition_RotationAnchor(int argValue);

        [System.Runtime.InteropServices.DispId(507112)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        int Internal_GetState_Name_CustomPosition_RotationAnchor();

        [System.Runtime.InteropServices.DispId(507113)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void SetState_Name_CustomPosition_RotationRelative(int argValue);

        [System.Runtime.InteropServices.DispId(507114)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        int Internal_GetState_Name_CustomPosition_RotationRelative();

        /// <summary>
        /// Margin and CustomFontID are the only values of this block left visible to IntelliSense,
        /// with plain GetState_ getters; the other five use hidden Internal_ getters.
        /// </summary>
        [System.Runtime.InteropServices.DispId(507115)]
        int GetState_Name_CustomPosition_Margin();

        [System.Runtime.InteropServices.DispId(507116)]
        void SetState_Name_CustomPosition_Margin(int argValue);

        [System.Runtime.InteropServices.DispId(507117)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        int Internal_GetState_Name_FontMode();

        [System.Runtime.InteropServices.DispId(507118)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void SetState_Name_FontMode(int argValue);

        [System.Runtime.InteropServices.DispId(507119)]
        int GetState_Name_CustomFontID();

        [System.Runtime.InteropServices.DispId(507120)]
        void SetState_Name_CustomFontID(int argValue);

        [System.Runtime.InteropServices.DispId(507121)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        int Internal_GetState_Name_CustomColor();

        [System.Runtime.InteropServices.DispId(507122)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void SetState_Name_CustomColor(int argValue);

        /// <summary>
        /// The Designator block mirrors the Name block above member for member, including the
        /// setter-first order for the two rotation values.
        /// </summary>
        [System.Runtime.InteropServices.DispId(507123)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        int Internal_GetState_Designator_PositionMode();

        [System.Runtime.InteropServices.DispId(507124)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void SetState_Designator_PositionMode(int argValue);

        [System.Runtime.InteropServices.DispId(507125)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void SetState_Designator_CustomPosition_RotationAnchor(int argValue);

        [System.Runtime.InteropServices.DispId(507126)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        int Internal_GetState_Designator_CustomPosition_RotationAnchor();

        [System.Runtime.InteropServices.DispId(507127)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void SetState_Designator_CustomPosition_RotationRelative(int argValue);

        [System.Runtime.InteropServices.DispId(507128)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        int Internal_GetState_Designator_CustomPosition_RotationRelative();

        [System.Runtime.InteropServices.DispId(507129)]
        int GetState_Designator_CustomPosition_Margin();

        [System.Runtime.InteropServices.DispId(507130)]
        void SetState_Designator_CustomPosition_Margin(int argValue);

        [System.Runtime.InteropServices.DispId(507131)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        int Internal_GetState_Designator_FontMode();

        [System.Runtime.InteropServices.DispId(507132)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void SetState_Designator_FontMode(int argValue);

        [System.Runtime.InteropServices.DispId(507133)]
        int GetState_Designator_CustomFontID();

        [System.Runtime.InteropServices.DispId(507134)]
        void SetState_Designator_CustomFontID(int argValue);

        [System.Runtime.InteropServices.DispId(507135)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        int Internal_GetState_Designator_CustomColor();

        [System.Runtime.InteropServices.DispId(507136)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void SetState_Designator_CustomColor(int argValue);

        /// <summary>
        /// This is a hidden int pair with the getter at 510255 and the setter at 510256.
        /// </summary>
        [System.Runtime.InteropServices.DispId(510255)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        int Internal_GetState_Symbol_LineWidth();

        [System.Runtime.InteropServices.DispId(510256)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        void SetState_Symbol_LineWidth(int argValue);

        /// <summary>
        /// It takes no argument and returns nothing, so a caller learns its effect only by reading
        /// state back through the getters.
        /// </summary>
        [System.Runtime.InteropServices.DispId(525811)]
        void SetState_FunctionsFromName();

        /// <summary>
        /// The split margins are numbered out of declaration order: Name vertical 532446/532447,
        /// Designator vertical 532445/532441, Name horizontal 532448/532442, and Designator
        /// horizontal 532443/532444. Since binding is by DispId, each works as declared, but no
        /// offset rule links them, so each number must be copied exactly.
        /// </summary>
        [System.Runtime.InteropServices.DispId(532446)]
        int GetState_Name_CustomPosition_VerticalMargin();

        [System.Runtime.InteropServices.DispId(532447)]
        void SetState_Name_CustomPosition_VerticalMargin(int argValue);

        /// <summary>
        /// Here the getter, 532445, has a higher number than its setter, 532441, the reverse of the
        /// Name pair just above.
        /// </summary>
        [System.Runtime.InteropServices.DispId(532445)]
        int GetState_Designator_CustomPosition_VerticalMargin();

        [System.Runtime.InteropServices.DispId(532441)]
        void SetState_Designator_CustomPosition_VerticalMargin(int argValue);

        [System.Runtime.InteropServices.DispId(532448)]
        int GetState_Name_CustomPosition_HorizontalMargin();

        [System.Runtime.InteropServices.DispId(532442)]
        void SetState_Name_CustomPosition_HorizontalMargin(int argValue);

        [System.Runtime.InteropServices.DispId(532443)]
        int GetState_Designator_CustomPosition_HorizontalMargin();

        [System.Runtime.InteropServices.DispId(532444)]
        void SetState_Designator_CustomPosition_HorizontalMargin(int argValue);

    }
}
