/*
 * Extension methods that give typed enum and wrapper values to an IPCB_Dimension whose Internal_
 * getters and setters work in plain ints and objects. Getters cast the int from each
 * Internal_GetState_ call to the matching enum. The reference getter wraps the object from
 * Internal_GetState_References in a new DimensionReference. Setters do the reverse: they cast the
 * enum back to int, or pass the reference in its IDimensionReference form. The class holds no
 * state, and reference indexes go through unchecked.
 */
using DXP;
using PCB3;
using Incremental = DXP.Incremental;
using Melnotro.OM;
using Melnotro.AD.Database;
using Melnotro.AD.Database.Scripting;

namespace PCB
{
	public static  class IPCB_DimensionHelper
		{
		/// <summary>
		/// Casting an int to an enum never fails in C#. An int that names no member, say 99, comes
		/// back as (TDimensionKind)99, and the caller has to handle it.
		/// </summary>
		public static TDimensionKind GetState_DimensionKind(this IPCB_Dimension pcb_dimensionIntf)
			{
			int intfVar =  pcb_dimensionIntf.Internal_GetState_DimensionKind();
			return (TDimensionKind)intfVar;
			
		}
		public static TDimensionTextPosition GetState_TextPosition(this IPCB_Dimension pcb_dimensionIntf)
			{
			int intfVar =  pcb_dimensionIntf.Internal_GetState_TextPosition();
			return (TDimensionTextPosition)intfVar;
			
		}
		public static TDimensionUnit GetState_TextDimensionUnit(this IPCB_Dimension pcb_dimensionIntf)
			{
			int intfVar =  pcb_dimensionIntf.Internal_GetState_TextDimensionUnit();
			return (TDimensionUnit)intfVar;
			
		}
		public static TDimensionArrowPosition GetState_ArrowPosition(this IPCB_Dimension pcb_dimensionIntf)
			{
			int intfVar =  pcb_dimensionIntf.Internal_GetState_ArrowPosition();
			return (TDimensionArrowPosition)intfVar;
			
		}
		public static TUnitStyle GetState_Style(this IPCB_Dimension pcb_dimensionIntf)
			{
			int intfVar =  pcb_dimensionIntf.Internal_GetState_Style();
			return (TUnitStyle)intfVar;
			
		}
		/// <summary>
		/// A result that is not an IDimensionReference becomes null through as, and that null is
		/// still passed to the constructor. Because of the new, two calls with the same index never
		/// return the same wrapper instance.
		/// </summary>
		public static DimensionReference GetState_References(this IPCB_Dimension pcb_dimensionIntf, int argI)
			{
			object result =  pcb_dimensionIntf.Internal_GetState_References(argI);
			return new DimensionReference(result as IDimensionReference);
			
		}
		/// <summary>
		/// The setter sends the enum's underlying int, which is the same form
		/// Internal_GetState_DimensionKind hands back.
		/// </summary>
		public static void SetState_DimensionKind(this IPCB_Dimension pcb_dimensionIntf, TDimensionKind argValue)
			{
			int localIntfVar1 = (int)argValue;
			pcb_dimensionIntf.SetState_DimensionKind(localIntfVar1);
			
		}
		public static void SetState_TextPosition(this IPCB_Dimension pcb_dimensionIntf, TDimensionTextPosition argValue)
			{
			int localIntfVar1 = (int)argValue;
			pcb_dimensionIntf.SetState_TextPosition(localIntfVar1);
			
		}
		public static void SetState_TextDimensionUnit(this IPCB_Dimension pcb_dimensionIntf, TDimensionUnit argValue)
			{
			int localIntfVar1 = (int)argValue;
			pcb_dimensionIntf.SetState_TextDimensionUnit(localIntfVar1);
			
		}
		public static void SetState_ArrowPosition(this IPCB_Dimension pcb_dimensionIntf, TDimensionArrowPosition argValue)
			{
			int localIntfVar1 = (int)argValue;
			pcb_dimensionIntf.SetState_ArrowPosition(localIntfVar1);
			
		}
		public static void SetState_Style(this IPCB_Dimension pcb_dimensionIntf, TUnitStyle argValue)
			{
			int localIntfVar1 = (int)argValue;
			pcb_dimensionIntf.SetState_Style(localIntfVar1);
			
		}
		public static void SetState_References(this IPCB_Dimension pcb_dimensionIntf, int argI, DimensionReference argValue)
			{
			IDimensionReference localIntfVar20 = argValue;
			pcb_dimensionIntf.SetState_References(argI, localIntfVar20);
			
		}
		/// <summary>
		/// The reference is added in its IDimensionReference form, and the dimension, not this
		/// method, decides where it lands.
		/// </summary>
		public static void References_Add(this IPCB_Dimension pcb_dimensionIntf, DimensionReference argR)
			{
			IDimensionReference localIntfVar21 = argR;
			pcb_dimensionIntf.References_Add(localIntfVar21);
			
		}
		/// <summary>
		/// The primitive is widened to object to match the dimension's parameter. argIndex is
		/// passed along with it, and the index the dimension finds is returned as is.
		/// </summary>
		public static int References_IndexOf(this IPCB_Dimension pcb_dimensionIntf, IPCB_Primitive argP, int argIndex)
			{
			object argPcasted = argP;
			int result = pcb_dimensionIntf.References_IndexOf(argPcasted, argIndex);
			return result;
			
		}
		}
}
