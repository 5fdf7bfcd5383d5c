/*
 * Extension methods that return the parts of a linear dimension as typed values instead of the
 * objects the Internal_ accessors give: its text as IPCB_Text and its arrow, line and extension
 * tracks as IPCB_Track. Each method is a single call followed by an as cast. A null result, or one
 * of another type, comes back as null, so callers should check before use.
 */
using DXP;
using Incremental = DXP.Incremental;
using Melnotro.OM;
using Melnotro.AD.Database;
using Melnotro.AD.Database.Scripting;

namespace PCB
{
	public static  class IPCB_LinearDimensionHelper
		{
		public static IPCB_Text Text(this IPCB_LinearDimension pcb_lineardimensionIntf)
			{
			object resultIntf = pcb_lineardimensionIntf.Internal_Text();
			return resultIntf as IPCB_Text;
			
		}
		/// <summary>
		/// There are eight track accessors besides Text: two per arrow, Line_Track1 and
		/// Line_Track2, and one per extension. Each is independent of the others.
		/// </summary>
		public static IPCB_Track Arrow1_Track1(this IPCB_LinearDimension pcb_lineardimensionIntf)
			{
			object resultIntf = pcb_lineardimensionIntf.Internal_Arrow1_Track1();
			return resultIntf as IPCB_Track;
			
		}
		public static IPCB_Track Arrow1_Track2(this IPCB_LinearDimension pcb_lineardimensionIntf)
			{
			object resultIntf = pcb_lineardimensionIntf.Internal_Arrow1_Track2();
			return resultIntf as IPCB_Track;
			
		}
		public static IPCB_Track Arrow2_Track1(this IPCB_LinearDimension pcb_lineardimensionIntf)
			{
			object resultIntf = pcb_lineardimensionIntf.Internal_Arrow2_Track1();
			return resultIntf as IPCB_Track;
			
		}
		public static IPCB_Track Arrow2_Track2(this IPCB_LinearDimension pcb_lineardimensionIntf)
			{
			object resultIntf = pcb_lineardimensionIntf.Internal_Arrow2_Track2();
			return resultIntf as IPCB_Track;
			
		}
		public static IPCB_Track Line_Track1(this IPCB_LinearDimension pcb_lineardimensionIntf)
			{
			object resultIntf = pcb_lineardimensionIntf.Internal_Line_Track1();
			return resultIntf as IPCB_Track;
			
		}
		public static IPCB_Track Line_Track2(this IPCB_LinearDimension pcb_lineardimensionIntf)
			{
			object resultIntf = pcb_lineardimensionIntf.Internal_Line_Track2();
			return resultIntf as IPCB_Track;
			
		}
		public static IPCB_Track Extension1_Track(this IPCB_LinearDimension pcb_lineardimensionIntf)
			{
			object resultIntf = pcb_lineardimensionIntf.Internal_Extension1_Track();
			return resultIntf as IPCB_Track;
			
		}
		public static IPCB_Track Extension2_Track(this IPCB_LinearDimension pcb_lineardimensionIntf)
			{
			object resultIntf = pcb_lineardimensionIntf.Internal_Extension2_Track();
			return resultIntf as IPCB_Track;
			
		}
		}
}
