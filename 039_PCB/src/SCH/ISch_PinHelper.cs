/*
 * Typed wrappers for a schematic pin's properties: orientation, formal type, electrical type, four
 * IEEE symbol positions, name and designator display settings, and symbol line width. Setters cast
 * their enum argument to int so the call binds to the pin's int member. Getters call the matching
 * Internal_ member and cast its int back to the enum, or narrow the owner object to
 * ISch_Component. Colours pass through as plain ints. The name and designator settings are
 * mirrored pairs of wrappers, and each wrapper calls only its own pin member.
 */
using EDP;
using DXP;



namespace SCH
{
    /// <summary class="shared">
    /// Helper interface on top of ISch_Pin.
    /// </summary>
    public static class ISch_PinHelper
    {
        /// <summary>
        /// Casting to int first matters: an enum argument does not convert implicitly to int, so
        /// without the cast the call would not bind to the pin's int-taking member.
        /// </summary>
        public static void SetState_Orientation(this ISch_Pin sch_pinIntf, TRotationBy90 argValue)
        {
            int arg1 = (int)argValue;
            
            sch_pinIntf.SetState_Orientation(arg1);
        }
        public static void SetState_FormalType(this ISch_Pin sch_pinIntf, TStdLogicState argValue)
        {
            int arg1 = (int)argValue;
            
            sch_pinIntf.SetState_FormalType(arg1);
        }
        public static void SetState_Electrical(this ISch_Pin sch_pinIntf, TPinElectrical argValue)
        {
            int arg1 = (int)argValue;
            
            sch_pinIntf.SetState_Electrical(arg1);
        }
        /// <summary>
        /// The inner, outer, inner-edge and outer-edge symbols are four separate settings, each
        /// taking its own TIeeeSymbol, and each setter passes only its value to its own member.
        /// </summary>
        public static void SetState_Symbol_Inner(this ISch_Pin sch_pinIntf, TIeeeSymbol argValue)
        {
            int arg1 = (int)argValue;
            
            sch_pinIntf.SetState_Symbol_Inner(arg1);
        }
        public static void SetState_Symbol_Outer(this ISch_Pin sch_pinIntf, TIeeeSymbol argValue)
        {
            int arg1 = (int)argValue;
            
            sch_pinIntf.SetState_Symbol_Outer(arg1);
        }
        public static void SetState_Symbol_InnerEdge(this ISch_Pin sch_pinIntf, TIeeeSymbol argValue)
        {
            int arg1 = (int)argValue;
            
            sch_pinIntf.SetState_Symbol_InnerEdge(arg1);
        }
        public static void SetState_Symbol_OuterEdge(this ISch_Pin sch_pinIntf, TIeeeSymbol argValue)
        {
            int arg1 = (int)argValue;
            
            sch_pinIntf.SetState_Symbol_OuterEdge(arg1);
        }
        /// <summary>
        /// There is no range check; whatever int the pin returns is cast straight to TRotationBy90.
        /// </summary>
        public static TRotationBy90 GetState_Orientation(this ISch_Pin sch_pinIntf)
        {
            int Data = sch_pinIntf.Internal_GetState_Orientation();
            return (TRotationBy90)Data;
        }
        /// <summary>
        /// Casts the stored int to TStdLogicState without a check, so a number such as 9 that names
        /// no member still comes back as that enum value.
        /// </summary>
        public static TStdLogicState GetState_FormalType(this ISch_Pin sch_pinIntf)
        {
            int Data = sch_pinIntf.Internal_GetState_FormalType();
            return (TStdLogicState)Data;
        }
        /// <summary>
        /// The same unchecked int-to-enum cast, here into TPinElectrical.
        /// </summary>
        public static TPinElectrical GetState_Electrical(this ISch_Pin sch_pinIntf)
        {
            int Data = sch_pinIntf.Internal_GetState_Electrical();
            return (TPinElectrical)Data;
        }
        /// <summary>
        /// Reads only the inner position through its own Internal_ member; the other three
        /// positions have their own getters below.
        /// </summary>
        public static TIeeeSymbol GetState_Symbol_Inner(this ISch_Pin sch_pinIntf)
        {
            int Data = sch_pinIntf.Internal_GetState_Symbol_Inner();
            return (TIeeeSymbol)Data;
        }
        public static TIeeeSymbol GetState_Symbol_Outer(this ISch_Pin sch_pinIntf)
        {
            int Data = sch_pinIntf.Internal_GetState_Symbol_Outer();
            return (TIeeeSymbol)Data;
        }
        public static TIeeeSymbol GetState_Symbol_InnerEdge(this ISch_Pin sch_pinIntf)
        {
            int Data = sch_pinIntf.Internal_GetState_Symbol_InnerEdge();
            return (TIeeeSymbol)Data;
        }
        public static TIeeeSymbol GetState_Symbol_OuterEdge(this ISch_Pin sch_pinIntf)
        {
            int Data = sch_pinIntf.Internal_GetState_Symbol_OuterEdge();
            return (TIeeeSymbol)Data;
        }
        /// <summary>
        /// Returns null when the pin's owner object is null or is not an ISch_Component, so callers
        /// must check the result before using it.
        /// </summary>
        public static ISch_Component OwnerSchComponent(this ISch_Pin sch_pinIntf)
        {
            object Data = sch_pinIntf.Internal_OwnerSchComponent();
            return Data as ISch_Component;
        }
        /// <summary>
        /// The name's position mode, rotation anchor and relative rotation follow, and the
        /// designator has a matching set further down that calls its own members.
        /// </summary>
        public static TPinItemMode GetState_Name_PositionMode(this ISch_Pin sch_pinIntf)
        {
            int Data = sch_pinIntf.Internal_GetState_Name_PositionMode();
            return (TPinItemMode)Data;
        }
        /// <summary>
        /// Casts the TPinItemMode to int. The same enum also drives the font mode, but each setter
        /// calls only its own member.
        /// </summary>
        public static void SetState_Name_PositionMode(this ISch_Pin sch_pinIntf, TPinItemMode argValue)
        {
            int arg1 = (int)argValue;
            
            sch_pinIntf.SetState_Name_PositionMode(arg1);
        }
        /// <summary>
        /// Sends the TPinTextRotationAnchor as its int value; the anchor and the relative rotation
        /// below are set by two separate calls.
        /// </summary>
        public static void SetState_Name_CustomPosition_RotationAnchor(this ISch_Pin sch_pinIntf, TPinTextRotationAnchor argValue)
        {
            int arg1 = (int)argValue;
            
            sch_pinIntf.SetState_Name_CustomPosition_RotationAnchor(arg1);
        }
        public static TPinTextRotationAnchor GetState_Name_CustomPosition_RotationAnchor(this ISch_Pin sch_pinIntf)
        {
            int Data = sch_pinIntf.Internal_GetState_Name_CustomPosition_RotationAnchor();
            return (TPinTextRotationAnchor)Data;
        }
        /// <summary>
        /// Reuses TRotationBy90, the enum used for the pin's orientation, and casts it to int in
        /// the same way.
        /// </summary>
        public static void SetState_Name_CustomPosition_RotationRelative(this ISch_Pin sch_pinIntf, TRotationBy90 argValue)
        {
            int arg1 = (int)argValue;
            
            sch_pinIntf.SetState_Name_CustomPosition_RotationRelative(arg1);
        }
        public static TRotationBy90 GetState_Name_CustomPosition_RotationRelative(this ISch_Pin sch_pinIntf)
        {
            int Data = sch_pinIntf.Internal_GetState_Name_CustomPosition_RotationRelative();
            return (TRotationBy90)Data;
        }
        public static TPinItemMode GetState_Name_FontMode(this ISch_Pin sch_pinIntf)
        {
            int Data = sch_pinIntf.Internal_GetState_Name_FontMode();
            return (TPinItemMode)Data;
        }
        public static void SetState_Name_FontMode(this ISch_Pin sch_pinIntf, TPinItemMode argValue)
        {
            int arg1 = (int)argValue;
            
            sch_pinIntf.SetState_Name_FontMode(arg1);
        }
        /// <summary>
        /// The colour is an int in both directions and is returned exactly as the pin reports it.
        /// </summary>
        public static int GetState_Name_CustomColor(this ISch_Pin sch_pinIntf)
        {
            int Data = sch_pinIntf.Internal_GetState_Name_CustomColor();
            return Data;
        }
        /// <summary>
        /// Passes the int through untouched, with no conversion or range check here.
        /// </summary>
        public static void SetState_Name_CustomColor(this ISch_Pin sch_pinIntf, int argValue)
        {
            int arg1 = argValue;
            
            sch_pinIntf.SetState_Name_CustomColor(arg1);
        }
        /// <summary>
        /// The designator members mirror the name members above one for one, with the same enums,
        /// the same casts and an int colour.
        /// </summary>
        public static TPinItemMode GetState_Designator_PositionMode(this ISch_Pin sch_pinIntf)
        {
            int Data = sch_pinIntf.Internal_GetState_Designator_PositionMode();
            return (TPinItemMode)Data;
        }
        public static void SetState_Designator_PositionMode(this ISch_Pin sch_pinIntf, TPinItemMode argValue)
        {
            int arg1 = (int)argValue;
            
            sch_pinIntf.SetState_Designator_PositionMode(arg1);
        }
        public static void SetState_Designator_CustomPosition_RotationAnchor(this ISch_Pin sch_pinIntf, TPinTextRotationAnchor argValue)
        {
            int arg1 = (int)argValue;
            
            sch_pinIntf.SetState_Designator_CustomPosition_RotationAnchor(arg1);
        }
        public static TPinTextRotationAnchor GetState_Designator_CustomPosition_RotationAnchor(this ISch_Pin sch_pinIntf)
        {
            int Data = sch_pinIntf.Internal_GetState_Designator_CustomPosition_RotationAnchor();
            return (TPinTextRotationAnchor)Data;
        }
        public static void SetState_Designator_CustomPosition_RotationRelative(this ISch_Pin sch_pinIntf, TRotationBy90 argValue)
        {
            int arg1 = (int)argValue;
            
            sch_pinIntf.SetState_Designator_CustomPosition_RotationRelative(arg1);
        }
        public static TRotationBy90 GetState_Designator_CustomPosition_RotationRelative(this ISch_Pin sch_pinIntf)
        {
            int Data = sch_pinIntf.Internal_GetState_Designator_CustomPosition_RotationRelative();
            return (TRotationBy90)Data;
        }
        public static TPinItemMode GetState_Designator_FontMode(this ISch_Pin sch_pinIntf)
        {
            int Data = sch_pinIntf.Internal_GetState_Designator_FontMode();
            return (TPinItemMode)Data;
        }
        public static void SetState_Designator_FontMode(this ISch_Pin sch_pinIntf, TPinItemMode argValue)
        {
            int arg1 = (int)argValue;
            
            sch_pinIntf.SetState_Designator_FontMode(arg1);
        }
        /// <summary>
        /// Returned without change, like the name colour.
        /// </summary>
        public static int GetState_Designator_CustomColor(this ISch_Pin sch_pinIntf)
        {
            int Data = sch_pinIntf.Internal_GetState_Designator_CustomColor();
            return Data;
        }
        public static void SetState_Designator_CustomColor(this ISch_Pin sch_pinIntf, int argValue)
        {
            int arg1 = argValue;
            
            sch_pinIntf.SetState_Designator_CustomColor(arg1);
        }
        /// <summary>
        /// The symbol line width uses the TSize enum, as the junction, polyline and symbol helpers
        /// in this namespace do, and is cast to and from int in the same way.
        /// </summary>
        public static TSize GetState_Symbol_LineWidth(this ISch_Pin sch_pinIntf)
        {
            int Data = sch_pinIntf.Internal_GetState_Symbol_LineWidth();
            return (TSize)Data;
        }
        /// <summary>
        /// Casts the TSize to int and forwards any value, whether or not it names a defined member.
        /// </summary>
        public static void SetState_Symbol_LineWidth(this ISch_Pin sch_pinIntf, TSize argValue)
        {
            int arg1 = (int)argValue;
            
            sch_pinIntf.SetState_Symbol_LineWidth(arg1);
        }
    }
}
