/*
 * Late-bound contract for a board polygon that is both a group and a primitive. GetState_ and
 * SetState_ pairs read and write pour settings such as grid, track size, island and neck removal
 * and corner handling. The outline is held as PointCount indexed IPolySegment entries. Separate
 * calls rebuild the polygon, flag its copper pour valid or invalid, and hit-test points or
 * primitives against it, while enumerated settings such as polygon type, pour-over and hatch style
 * travel as plain ints through hidden members.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PCB;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_Polygon : IPCB_Group, IPCB_Primitive
{
    /// <summary>
    /// AreaSize and IslandAreaThreshold are doubles, while every other size and threshold on this
    /// contract, such as TrackSize, MinTrack, BorderWidth and NeckWidthThreshold, is an int.
    /// </summary>
    [DispId(504564)]
    double GetState_AreaSize();

    [DispId(504565)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetState_PolygonType();

    [DispId(504566)]
    bool GetState_RemoveDead();

    [DispId(504567)]
    bool GetState_UseOctagons();

    [DispId(504568)]
    bool GetState_AvoidObsticles();

    [DispId(504569)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetState_PourOver();

    [DispId(504570)]
    int GetState_Grid();

    [DispId(504571)]
    int GetState_TrackSize();

    [DispId(504572)]
    int GetState_MinTrack();

    /// <summary>
    /// The outline is read as GetState_PointCount plus one Internal_GetState_Segments call for each
    /// index argI, and each call returns an IPolySegment.
    /// </summary>
    [DispId(504573)]
    int GetState_PointCount();

    [DispId(504574)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    IPolySegment Internal_GetState_Segments(int argI);

    [DispId(504575)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetState_PolyHatchStyle();

    [DispId(504576)]
    int GetState_BorderWidth();

    [DispId(504577)]
    bool GetState_ExpandOutline();

    [DispId(504578)]
    bool GetState_RemoveIslandsByArea();

    [DispId(504579)]
    double GetState_IslandAreaThreshold();

    [DispId(504580)]
    bool GetState_RemoveNarrowNecks();

    [DispId(504581)]
    int GetState_NeckWidthThreshold();

    [DispId(504582)]
    bool GetState_ClipAcuteCorners();

    [DispId(504583)]
    bool GetState_MitreCorners();

    [DispId(504584)]
    bool GetState_DrawRemovedNecks();

    [DispId(504585)]
    bool GetState_DrawRemovedIslands();

    [DispId(504586)]
    bool GetState_DrawDeadCopper();

    [DispId(504587)]
    int GetState_ArcApproximation();

    [DispId(504588)]
    bool GetState_IgnoreViolations();

    [DispId(504589)]
    int GetState_PourIndex();

    /// <summary>
    /// The setters repeat the getters above in the same order, each with a DispId 26 higher than
    /// its getter: AreaSize goes from 504564 to 504590, and PourIndex from 504589 to 504615.
    /// </summary>
    [DispId(504590)]
    void SetState_AreaSize(double argValue);

    [DispId(504591)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_PolygonType(int argValue);

    [DispId(504592)]
    void SetState_RemoveDead(bool argValue);

    [DispId(504593)]
    void SetState_UseOctagons(bool argValue);

    [DispId(504594)]
    void SetState_AvoidObsticles(bool argValue);

    [DispId(504595)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_PourOver(int argValue);

    [DispId(504596)]
    void SetState_Grid(int argValue);

    [DispId(504597)]
    void SetState_TrackSize(int argValue);

    [DispId(504598)]
    void SetState_MinTrack(int argValue);

    [DispId(504599)]
    void SetState_PointCount(int argValue);

    /// <summary>
    /// Writes one outline segment at index argI, as the counterpart of Internal_GetState_Segments,
    /// and takes both the index and the new IPolySegment.
    /// </summary>
    [DispId(504600)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_Segments(int argI, IPolySegment argValue);

    [DispId(504601)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_PolyHatchStyle(int argValue);

    [DispId(504602)]
    void SetState_BorderWidth(int argValue);

    [DispId(504603)]
    void SetState_ExpandOutline(bool argValue);

    [DispId(504604)]
    void SetState_RemoveIslandsByArea(bool argValue);

    [DispId(504605)]
    void SetState_IslandAreaThreshold(double argValue);

    [DispId(504606)]
    void SetState_RemoveNarrowNecks(bool argValue);

    [DispId(504607)]
    void SetState_NeckWidthThreshold(int argValue);

    [DispId(504608)]
    void SetState_ClipAcuteCorners(bool argValue);

    [DispId(504609)]
    void SetState_MitreCorners(bool argValue);

    [DispId(504610)]
    void SetState_DrawRemovedNecks(bool argValue);

    [DispId(504611)]
    void SetState_DrawRemovedIslands(bool argValue);

    [DispId(504612)]
    void SetState_DrawDeadCopper(bool argValue);

    [DispId(504613)]
    void SetState_ArcApproximation(int argValue);

    [DispId(504614)]
    void SetState_IgnoreViolations(bool argValue);

    [DispId(504615)]
    void SetState_PourIndex(int argValue);

    /// <summary>
    /// Both primitive tests take the primitive as an untyped object, so any primitive interface can
    /// be passed without a cast.
    /// </summary>
    [DispId(504616)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool GetState_HitPrimitive(object argPrimitive);

    [DispId(504617)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool PrimitiveInsidePoly(object argPrimitive);

    [DispId(504618)]
    void Rebuild();

    [DispId(504619)]
    bool SetState_XSizeYSize_1();

    /// <summary>
    /// The copper-pour-invalid flag is set and cleared by two argument-less calls rather than a
    /// bool setter, and is read back through GetState_CopperPourInvalid.
    /// </summary>
    [DispId(504620)]
    void SetState_CopperPourInvalid();

    [DispId(504621)]
    void SetState_CopperPourValid();

    [DispId(504622)]
    bool GetState_CopperPourInvalid();

    [DispId(504623)]
    bool GetState_InRepour();

    [DispId(504624)]
    void CopperPourValidate();

    [DispId(504625)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool AcceptsLayer(int argLayer);

    /// <summary>
    /// Two separate point tests take the same integer hit point, and StrictHitTest is named as a
    /// GetState_ member even though it takes arguments and has no setter.
    /// </summary>
    [DispId(504626)]
    bool PointInPolygon(int argHitX, int argHitY);

    [DispId(504627)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    ICoordRect Internal_xBoundingRectangle();

    [DispId(504628)]
    bool GetState_StrictHitTest(int argHitX, int argHitY);

    [DispId(504629)]
    void GrowPolyshape(int argDist);

    [DispId(504630)]
    void RotateAroundXY(int argX, int argY, double argngle);

    [DispId(504631)]
    string GetState_Name();

    [DispId(504632)]
    void SetState_Name(string argName);

    /// <summary>
    /// Poured, the auto-name members, GetDefaultName and ArcPourMode use DispIds from 510329
    /// upward, outside the 504564–504632 block above, so their numbers cannot be worked out by
    /// offset from it.
    /// </summary>
    [DispId(510329)]
    bool GetState_Poured();

    [DispId(510330)]
    void SetState_Poured(bool argValue);

    [DispId(510433)]
    bool GetState_AutoGenerateName();

    [DispId(510434)]
    void SetState_AutoGenerateName(bool argValue);

    [DispId(510435)]
    void SetState_AutoNameInvalidate();

    [DispId(510876)]
    string GetDefaultName();

    [DispId(515031)]
    bool GetState_ArcPourMode();

    [DispId(515032)]
    void SetState_ArcPourMode(bool argValue);
}
