using System;
using EDP;
using DXP;

namespace PCB
{
    /// <summary>
    /// The IPCB_Component interface represents a pcb component.
    /// </summary>
    public static class IPCB_ComponentHelper
    {
        /// <summary>
        /// The component kind. Only melnotro manufacturer activeBOM validation engine sets this as output.
        ///
        /// </summary>
        public static TComponentKind GetState_ComponentKind(this IPCB_Component pcb_componentIntf)
        {
            // The raw Int32 is cast straight to the enum with no range check, so a value the enum
            // does not define comes back as an unnamed TComponentKind rather than failing.
            return (TComponentKind)pcb_componentIntf.Internal_GetState_ComponentKind();
        }

        /// <summary>
        /// The name text object of the component.
        ///
        /// </summary>
        public static IPCB_Text GetState_Name(this IPCB_Component pcb_componentIntf)
        {
            // The "as" cast yields null when the returned object is null or does not implement
            // IPCB_Text, so callers must check for null.
            return pcb_componentIntf.Internal_GetState_Name() as IPCB_Text;
        }

        /// <summary>
        /// The comment text object of the component.
        ///
        /// </summary>
        public static IPCB_Text GetState_Comment(this IPCB_Component pcb_componentIntf)
        {
            return pcb_componentIntf.Internal_GetState_Comment() as IPCB_Text;
        }

        /// <summary>
        /// Component name position autopositioning option.
        ///
        /// </summary>
        public static TTextAutoposition GetState_NameAutoPos(this IPCB_Component pcb_componentIntf)
        {
            // As with the other enum getters, an out-of-range Int32 from the interface becomes an
            // undefined TTextAutoposition value instead of throwing.
            return (TTextAutoposition)pcb_componentIntf.Internal_GetState_NameAutoPos();
        }

        /// <summary>
        /// Component comment position autopositioning option.
        ///
        /// </summary>
        public static TTextAutoposition GetState_CommentAutoPos(this IPCB_Component pcb_componentIntf)
        {
            return (TTextAutoposition)pcb_componentIntf.Internal_GetState_CommentAutoPos();
        }

        /// <summary>
        /// Bounding rectangle excluding name or comment.
        ///
        /// </summary>
        public static CoordRect BoundingRectangleNoNameComment(this IPCB_Component pcb_componentIntf)
        {
            // The wrapper is built from the result of an "as" cast, so a result that is not an
            // ICoordRect reaches the CoordRect constructor as null.
            return new CoordRect(pcb_componentIntf.Internal_BoundingRectangleNoNameComment() as ICoordRect);
        }

        /// <summary>
        /// Same shape as BoundingRectangleNoNameComment, but read from the signals variant of the
        /// interface call; the result is wrapped in a new CoordRect each time.
        /// </summary>
        public static CoordRect BoundingRectangleNoNameCommentForSignals(this IPCB_Component pcb_componentIntf)
        {
            return new CoordRect(pcb_componentIntf.Internal_BoundingRectangleNoNameCommentForSignals() as ICoordRect);
        }

        /// <summary>
        /// The enum goes out as its underlying Int32, so the numbering of TComponentKind must stay
        /// in step with what the interface expects.
        /// </summary>
        public static void SetState_ComponentKind(this IPCB_Component pcb_componentIntf, TComponentKind argValue)
        {
            System.Int32 dummy_argValue;
            dummy_argValue = (System.Int32)argValue;
            pcb_componentIntf.SetState_ComponentKind(dummy_argValue);
        }

        /// <summary>
        /// Only sets the stored mode; the ChangeNameAutoposition helper below is the one that
        /// reports whether the name text moved.
        /// </summary>
        public static void SetState_NameAutoPos(this IPCB_Component pcb_componentIntf, TTextAutoposition argValue)
        {
            System.Int32 dummy_argValue;
            dummy_argValue = (System.Int32)argValue;
            pcb_componentIntf.SetState_NameAutoPos(dummy_argValue);
        }

        /// <summary>
        /// Only sets the stored mode; ChangeCommentAutoposition is the call that reports whether
        /// the comment text moved.
        /// </summary>
        public static void SetState_CommentAutoPos(this IPCB_Component pcb_componentIntf, TTextAutoposition argValue)
        {
            System.Int32 dummy_argValue;
            dummy_argValue = (System.Int32)argValue;
            pcb_componentIntf.SetState_CommentAutoPos(dummy_argValue);
        }

        /// <summary>
        /// The ChangeNameAutoposition will change the name position based on
        /// the mode specified and it will return true if the name was
        /// moved.
        /// </summary>
        public static bool ChangeNameAutoposition(this IPCB_Component pcb_componentIntf, TTextAutoposition argValue)
        {
            // The mode is passed as its Int32 value; the bool result comes straight back from the
            // interface.
            System.Int32 dummy_argValue;
            dummy_argValue = (System.Int32)argValue;
            return pcb_componentIntf.ChangeNameAutoposition(dummy_argValue);
        }

        /// <summary>
        /// The ChangeCommentAutoposition will change the comment position
        /// based on the mode specified and it will return true if the comment
        /// was moved.
        /// </summary>
        public static bool ChangeCommentAutoposition(this IPCB_Component pcb_componentIntf, TTextAutoposition argValue)
        {
            System.Int32 dummy_argValue;
            dummy_argValue = (System.Int32)argValue;
            return pcb_componentIntf.ChangeCommentAutoposition(dummy_argValue);
        }

        /// <summary>
        /// Get the corresponding Pad pcb primitive of this component , given its Name... ie return the first matching Pad primitive for this component in context is needed.
        ///
        /// </summary>
        public static IPCB_Primitive Getstate_PadByName(this IPCB_Component pcb_componentIntf, string argS)
        {
            // Returns null both when no pad matches argS and when the match is not an
            // IPCB_Primitive.
            return pcb_componentIntf.Internal_Getstate_PadByName(argS) as IPCB_Primitive;
        }

        /// <summary>
        /// Set FPGA component display mode for the was_primitives and cons_primitives on this component
        /// </summary>
        public static void SetState_FPGADisplayMode(this IPCB_Component pcb_componentIntf, TFPGADisplayMode argValue)
        {
            // The enum is narrowed to Int32 before the call; its numeric values are what cross the
            // interface.
            System.Int32 dummy_argValue;
            dummy_argValue = (System.Int32)argValue;
            pcb_componentIntf.SetState_FPGADisplayMode(dummy_argValue);
        }

        /// <summary>
        /// Will return FPGA_eDisplayModeUnknown if the component isn't currently marked as FPGA component.
        /// </summary>
        public static TFPGADisplayMode GetState_FPGADisplayMode(this IPCB_Component pcb_componentIntf)
        {
            // Per the summary, a component not marked as FPGA yields FPGA_eDisplayModeUnknown, so
            // callers should check for it before using the mode.
            return (TFPGADisplayMode)pcb_componentIntf.Internal_GetState_FPGADisplayMode();
        }

        /// <summary>
        /// argI goes to the interface unchecked; a result that is not an IPCB_Axis comes back as
        /// null.
        /// </summary>
        public static IPCB_Axis GetState_Axis(this IPCB_Component pcb_componentIntf, System.Int32 argI)
        {
            return pcb_componentIntf.Internal_GetState_Axis(argI) as IPCB_Axis;
        }

        /// <summary>
        /// Used to add a new axis primitive to this component
        /// </summary>
        public static IPCB_Axis AddAxis(this IPCB_Component pcb_componentIntf)
        {
            // A result that is not an IPCB_Axis comes back as null, so check it before use.
            return pcb_componentIntf.Internal_AddAxis() as IPCB_Axis;
        }

        /// <summary>
        /// Returns true if the model data is written into the Occ document successfully.
        /// </summary>
        public static bool SaveModelToOccDoc(this IPCB_Component pcb_componentIntf, IOCCDocument argOccDoc)
        {
            // The document is passed as a plain object because the interface method takes an
            // untyped parameter.
            System.Object dummy_argOccDoc;
            dummy_argOccDoc = argOccDoc;
            return pcb_componentIntf.SaveModelToOccDoc(dummy_argOccDoc);
        }

        /// <summary>
        /// BurnInTest can call this function to check that each component is Valid.
        /// </summary>
        public static bool IsPackageEqual(this IPCB_Component pcb_componentIntf, IPCB_Component argComp)
        {
            // The other component goes in as a plain object; a null argComp is passed on as is.
            System.Object dummy_argComp;
            dummy_argComp = argComp;
            return pcb_componentIntf.IsPackageEqual(dummy_argComp);
        }

        /// <summary>
        /// BurnInTest can call this function to check that each component is Valid.
        /// </summary>
        public static bool IsPackageEqualEx(this IPCB_Component pcb_componentIntf, IPCB_Component argComp, TPackageCompareOptionSet argOptions)
        {
            System.Object dummy_argComp;
            ITransportSet dummy_argOptions;
            dummy_argComp = argComp;
            // The option set becomes a bit mask over 4 elements before it is wrapped in a
            // TransportSet; the 4 must match the number of TPackageCompareOption members.
            dummy_argOptions = new TransportSet(SetHelper<TPackageCompareOption>.GetSetMask(argOptions, 4));
            return pcb_componentIntf.IsPackageEqualEx(dummy_argComp, dummy_argOptions);
        }

    }

}
