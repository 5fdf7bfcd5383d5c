/*
 * Typed getters and setters for a schematic pin. They cover orientation, formal and electrical
 * type, the four IEEE symbol slots and the symbol line width, along with separate position,
 * rotation, font and color settings for the pin's name and its designator, and a lookup of the
 * owning component. Setters convert their enum-like values to the integers the pin members take,
 * and getters cast the reported integers back without checking them. The name and designator
 * groups have the same shape and differ only in the member they call. Colors stay plain integers
 * in both directions.
 */
using DXP;
using EDP;
using Point = DXP.Point;

namespace SCH;

public static class ISch_PinHelper
{
    public static void SetState_Orientation(this ISch_Pin sch_pinIntf, TRotationBy90 argValue)
    {
        int i = (int)argValue;
        sch_pinIntf.SetState_Orientation(i);
    }

    /// <summary>
    /// Formal type is a standard logic state, converted to an integer in the same way as the
    /// orientation.
    /// </summary>
    public static void SetState_FormalType(this ISch_Pin sch_pinIntf, TStdLogicState argValue)
    {
        int i = (int)argValue;
        sch_pinIntf.SetState_FormalType(i);
    }

    /// <summary>
    /// The electrical type comes from EDP rather than the schematic types, but it is converted to
    /// an integer in the same way.
    /// </summary>
    public static void SetState_Electrical(this ISch_Pin sch_pinIntf, EDP.TPinElectrical argValue)
    {
        int i = (int)argValue;
        sch_pinIntf.SetState_Electrical(i);
    }

    /// <summary>
    /// Each of the four symbol setters takes the same TIeeeSymbol type and targets its own slot,
    /// which is chosen only by the member it calls.
    /// </summary>
    public static void SetState_Symbol_Inner(this ISch_Pin sch_pinIntf, TIeeeSymbol argValue)
    {
        int i = (int)argValue;
        sch_pinIntf.SetState_Symbol_Inner(i);
    }

    public static void SetState_Symbol_Outer(this ISch_Pin sch_pinIntf, TIeeeSymbol argValue)
    {
        int i = (int)argValue;
        sch_pinIntf.SetState_Symbol_Outer(i);
    }

    public static void SetState_Symbol_InnerEdge(this ISch_Pin sch_pinIntf, TIeeeSymbol argValue)
    {
        int i = (int)argValue;
        sch_pinIntf.SetState_Symbol_InnerEdge(i);
    }

    public static void SetState_Symbol_OuterEdge(this ISch_Pin sch_pinIntf, TIeeeSymbol argValue)
    {
        int i = (int)argValue;
        sch_pinIntf.SetState_Symbol_OuterEdge(i);
    }

    /// <summary>
    /// From here on, getters cast the pin's integer results directly to the requested type; an
    /// integer outside the known values is returned as it is, not rejected.
    /// </summary>
    public static TRotationBy90 GetState_Orientation(this ISch_Pin sch_pinIntf)
    {
        return (TRotationBy90)sch_pinIntf.Internal_GetState_Orientation();
    }

    public static TStdLogicState GetState_FormalType(this ISch_Pin sch_pinIntf)
    {
        return (TStdLogicState)sch_pinIntf.Internal_GetState_FormalType();
    }

    public static EDP.TPinElectrical GetState_Electrical(this ISch_Pin sch_pinIntf)
    {
        return (EDP.TPinElectrical)sch_pinIntf.Internal_GetState_Electrical();
    }

    public static TIeeeSymbol GetState_Symbol_Inner(this ISch_Pin sch_pinIntf)
    {
        return (TIeeeSymbol)sch_pinIntf.Internal_GetState_Symbol_Inner();
    }

    public static TIeeeSymbol GetState_Symbol_Outer(this ISch_Pin sch_pinIntf)
    {
        return (TIeeeSymbol)sch_pinIntf.Internal_GetState_Symbol_Outer();
    }

    public static TIeeeSymbol GetState_Symbol_InnerEdge(this ISch_Pin sch_pinIntf)
    {
        return (TIeeeSymbol)sch_pinIntf.Internal_GetState_Symbol_InnerEdge();
    }

    public static TIeeeSymbol GetState_Symbol_OuterEdge(this ISch_Pin sch_pinIntf)
    {
        return (TIeeeSymbol)sch_pinIntf.Internal_GetState_Symbol_OuterEdge();
    }

    /// <summary>
    /// Null when the pin reports no owner, or an owner that is not a schematic component.
    /// </summary>
    public static ISch_Component OwnerSchComponent(this ISch_Pin sch_pinIntf)
    {
        return sch_pinIntf.Internal_OwnerSchComponent() as ISch_Component;
    }

    /// <summary>
    /// Position mode for the pin name; the custom-position anchor and relative rotation below are
    /// read and written separately from it.
    /// </summary>
    public static TPinItemMode GetState_Name_PositionMode(this ISch_Pin sch_pinIntf)
    {
        return (TPinItemMode)sch_pinIntf.Internal_GetState_Name_PositionMode();
    }

    public static void SetState_Name_PositionMode(this ISch_Pin sch_pinIntf, TPinItemMode argValue)
    {
        int i = (int)argValue;
        sch_pinIntf.SetState_Name_PositionMode(i);
    }

    /// <summary>
    /// The anchor and relative rotation of the name's custom position are sent as integers, like
    /// the other enum-like settings.
    /// </summary>
    public static void SetState_Name_CustomPosition_RotationAnchor(this ISch_Pin sch_pinIntf, TPinTextRotationAnchor argValue)
    {
        int i = (int)argValue;
        sch_pinIntf.SetState_Name_CustomPosition_RotationAnchor(i);
    }

    public static TPinTextRotationAnchor GetState_Name_CustomPosition_RotationAnchor(this ISch_Pin sch_pinIntf)
    {
        return (TPinTextRotationAnchor)sch_pinIntf.Internal_GetState_Name_CustomPosition_RotationAnchor();
    }

    public static void SetState_Name_CustomPosition_RotationRelative(this ISch_Pin sch_pinIntf, TRotationBy90 argValue)
    {
        int i = (int)argValue;
        sch_pinIntf.SetState_Name_CustomPosition_RotationRelative(i);
    }

    public static TRotationBy90 GetState_Name_CustomPosition_RotationRelative(this ISch_Pin sch_pinIntf)
    {
        return (TRotationBy90)sch_pinIntf.Internal_GetState_Name_CustomPosition_RotationRelative();
    }

    public static TPinItemMode GetState_Name_FontMode(this ISch_Pin sch_pinIntf)
    {
        return (TPinItemMode)sch_pinIntf.Internal_GetState_Name_FontMode();
    }

    public static void SetState_Name_FontMode(this ISch_Pin sch_pinIntf, TPinItemMode argValue)
    {
        int i = (int)argValue;
        sch_pinIntf.SetState_Name_FontMode(i);
    }

    /// <summary>
    /// The name's custom color is a raw integer with no conversion in either direction.
    /// </summary>
    public static int GetState_Name_CustomColor(this ISch_Pin sch_pinIntf)
    {
        return sch_pinIntf.Internal_GetState_Name_CustomColor();
    }

    public static void SetState_Name_CustomColor(this ISch_Pin sch_pinIntf, int argValue)
    {
        int i = argValue;
        sch_pinIntf.SetState_Name_CustomColor(i);
    }

    /// <summary>
    /// Designator counterparts of the name settings above, with the same mode, anchor, rotation,
    /// font and color members.
    /// </summary>
    public static TPinItemMode GetState_Designator_PositionMode(this ISch_Pin sch_pinIntf)
    {
        return (TPinItemMode)sch_pinIntf.Internal_GetState_Designator_PositionMode();
    }

    public static void SetState_Designator_PositionMode(this ISch_Pin sch_pinIntf, TPinItemMode argValue)
    {
        int i = (int)argValue;
        sch_pinIntf.SetState_Designator_PositionMode(i);
    }

    public static void SetState_Designator_CustomPosition_RotationAnchor(this ISch_Pin sch_pinIntf, TPinTextRotationAnchor argValue)
    {
        int i = (int)argValue;
        sch_pinIntf.SetState_Designator_CustomPosition_RotationAnchor(i);
    }

    public static TPinTextRotationAnchor GetState_Designator_CustomPosition_RotationAnchor(this ISch_Pin sch_pinIntf)
    {
        return (TPinTextRotationAnchor)sch_pinIntf.Internal_GetState_Designator_CustomPosition_RotationAnchor();
    }

    public static void SetState_Designator_CustomPosition_RotationRelative(this ISch_Pin sch_pinIntf, TRotationBy90 argValue)
    {
        int i = (int)argValue;
        sch_pinIntf.SetState_Designator_CustomPosition_RotationRelative(i);
    }

    public static TRotationBy90 GetState_Designator_CustomPosition_RotationRelative(this ISch_Pin sch_pinIntf)
    {
        return (TRotationBy90)sch_pinIntf.Internal_GetState_Designator_CustomPosition_RotationRelative();
    }

    public static TPinItemMode GetState_Designator_FontMode(this ISch_Pin sch_pinIntf)
    {
        return (TPinItemMode)sch_pinIntf.Internal_GetState_Designator_FontMode();
    }

    public static void SetState_Designator_FontMode(this ISch_Pin sch_pinIntf, TPinItemMode argValue)
    {
        int i = (int)argValue;
        sch_pinIntf.SetState_Designator_FontMode(i);
    }

    /// <summary>
    /// As with the name, the designator's custom color is passed as an unconverted integer.
    /// </summary>
    public static int GetState_Designator_CustomColor(this ISch_Pin sch_pinIntf)
    {
        return sch_pinIntf.Internal_GetState_Designator_CustomColor();
    }

    public static void SetState_Designator_CustomColor(this ISch_Pin sch_pinIntf, int argValue)
    {
        int i = argValue;
        sch_pinIntf.SetState_Designator_CustomColor(i);
    }

    /// <summary>
    /// Line width for the pin's symbols, read and written through the same integer cast as the
    /// other TSize values in these helpers.
    /// </summary>
    public static TSize GetState_Symbol_LineWidth(this ISch_Pin sch_pinIntf)
    {
        return (TSize)sch_pinIntf.Internal_GetState_Symbol_LineWidth();
    }

    public static void SetState_Symbol_LineWidth(this ISch_Pin sch_pinIntf, TSize argValue)
    {
        int i = (int)argValue;
        sch_pinIntf.SetState_Symbol_LineWidth(i);
    }
}
