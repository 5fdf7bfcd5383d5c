/*
 * Gives a PCB dimension object typed access to its kind, text position, text unit, arrow position,
 * unit style and reference list. Getters take the raw value from the dimension's Internal_
 * accessor and either cast it to the matching enum or wrap it in a DimensionReference. Setters and
 * the reference-list calls go the other way, turning the enum into its Int32 value, the
 * DimensionReference into an IDimensionReference or the primitive into an object before calling
 * the dimension. No state is kept between calls.
 */
using DXP;
using System;

namespace PCB{
    
    public static class IPCB_DimensionHelper
    { 
        /**
         * DimensionKind of dimension
         */
        public static PCB.TDimensionKind GetState_DimensionKind(this PCB.IPCB_Dimension pcb_dimensionIntf)
        {
            // The cast does no range check, so a number that matches no TDimensionKind member
            // still comes back as an enum value rather than failing; the other enum getters below
            // behave the same way.
            return (PCB.TDimensionKind)pcb_dimensionIntf.Internal_GetState_DimensionKind();
        }
        
        /**
         * Position of the dimension text
         */
        public static PCB.TDimensionTextPosition GetState_TextPosition(this PCB.IPCB_Dimension pcb_dimensionIntf)
        {
            return (PCB.TDimensionTextPosition)pcb_dimensionIntf.Internal_GetState_TextPosition();
        }
        
        /**
         * Unit used for dimension text
         */
        public static PCB.TDimensionUnit GetState_TextDimensionUnit(this PCB.IPCB_Dimension pcb_dimensionIntf)
        {
            return (PCB.TDimensionUnit)pcb_dimensionIntf.Internal_GetState_TextDimensionUnit();
        }
        
        /**
         * Arrow position here
         */
        public static PCB.TDimensionArrowPosition GetState_ArrowPosition(this PCB.IPCB_Dimension pcb_dimensionIntf)
        {
            return (PCB.TDimensionArrowPosition)pcb_dimensionIntf.Internal_GetState_ArrowPosition();
        }
        
        /**
         * Style of dimension units
         */
        public static PCB.TUnitStyle GetState_Style(this PCB.IPCB_Dimension pcb_dimensionIntf)
        {
            return (PCB.TUnitStyle)pcb_dimensionIntf.Internal_GetState_Style();
        }
        
        /**
         * Array of dimension references
         */
        public static DimensionReference GetState_References(this PCB.IPCB_Dimension pcb_dimensionIntf, System.Int32 argI)
        {
            // The result of Internal_GetState_References is cast with as, so anything that is not
            // an IDimensionReference, including null, reaches the DimensionReference constructor
            // as null. argI is forwarded without a bounds check; what an out-of-range index does
            // is left to the dimension.
            return new DimensionReference(pcb_dimensionIntf.Internal_GetState_References(argI) as PCB.IDimensionReference);
        }
        
        // methods
        public static void SetState_DimensionKind(this PCB.IPCB_Dimension pcb_dimensionIntf, PCB.TDimensionKind argValue)
        {
            // The dimension receives the enum's underlying numeric value; each setter in this
            // group converts the same way.
            System.Int32 NrOfArgValue = (System.Int32)argValue;
            pcb_dimensionIntf.SetState_DimensionKind(NrOfArgValue);
        }
        
        public static void SetState_TextPosition(this PCB.IPCB_Dimension pcb_dimensionIntf, PCB.TDimensionTextPosition argValue)
        {
            System.Int32 NrOfArgValue = (System.Int32)argValue;
            pcb_dimensionIntf.SetState_TextPosition(NrOfArgValue);
        }
        
        public static void SetState_TextDimensionUnit(this PCB.IPCB_Dimension pcb_dimensionIntf, PCB.TDimensionUnit argValue)
        {
            System.Int32 NrOfArgValue = (System.Int32)argValue;
            pcb_dimensionIntf.SetState_TextDimensionUnit(NrOfArgValue);
        }
        
        public static void SetState_ArrowPosition(this PCB.IPCB_Dimension pcb_dimensionIntf, PCB.TDimensionArrowPosition argValue)
        {
            System.Int32 NrOfArgValue = (System.Int32)argValue;
            pcb_dimensionIntf.SetState_ArrowPosition(NrOfArgValue);
        }
        
        public static void SetState_Style(this PCB.IPCB_Dimension pcb_dimensionIntf, PCB.TUnitStyle argValue)
        {
            System.Int32 NrOfArgValue = (System.Int32)argValue;
            pcb_dimensionIntf.SetState_Style(NrOfArgValue);
        }
        
        public static void SetState_References(this PCB.IPCB_Dimension pcb_dimensionIntf, System.Int32 argI, DimensionReference argValue)
        {
            // Relies on DimensionReference being implicitly convertible to IDimensionReference;
            // argI is passed along with it and is not bounds-checked here.
            PCB.IDimensionReference NrOfArgValue = argValue;
            pcb_dimensionIntf.SetState_References(argI, NrOfArgValue);
        }
        
        public static void References_Add(this PCB.IPCB_Dimension pcb_dimensionIntf, DimensionReference argR)
        {
            PCB.IDimensionReference NrOfArgR = argR;
            pcb_dimensionIntf.References_Add(NrOfArgR);
        }
        
        public static System.Int32 References_IndexOf(this PCB.IPCB_Dimension pcb_dimensionIntf, PCB.IPCB_Primitive argP, System.Int32 argIndex)
        {
            // The primitive is passed as a plain object, argIndex is forwarded unchanged, and the
            // returned Int32 comes straight from the dimension.
            System.Object NrOfArgP = argP;
            return pcb_dimensionIntf.References_IndexOf(NrOfArgP, argIndex);
        }        
    }
}
