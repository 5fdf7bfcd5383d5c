/*
 * Extension methods that return a radial dimension's text and its arrow and line tracks as
 * IPCB_Text and IPCB_Track. Each casts the object from an Internal_ accessor with as, so results
 * of other types come back as null.
 */
using DXP;
using Incremental = DXP.Incremental;
using Melnotro.OM;
using Melnotro.AD.Database;
using Melnotro.AD.Database.Scripting;

namespace PCB
{
	public static  class IPCB_RadialDimensionHelper
		{
		public static IPCB_Text Text(this IPCB_RadialDimension pcb_radialdimensionIntf)
			{
			object resultIntf = pcb_radialdimensionIntf.Internal_Text();
			return resultIntf as IPCB_Text;
			
		}
		/// <summary>
		/// These names differ from the linear dimension's accessors: there is one Arrow_Track pair,
		/// plus Line1_Track and Line2_Track. Code that handles both kinds of dimension cannot call
		/// the same method names on each.
		/// </summary>
		public static IPCB_Track Arrow_Track1(this IPCB_RadialDimension pcb_radialdimensionIntf)
			{
			object resultIntf = pcb_radialdimensionIntf.Internal_Arrow_Track1();
			return resultIntf as IPCB_Track;
			
		}
		public static IPCB_Track Arrow_Track2(this IPCB_RadialDimension pcb_radialdimensionIntf)
			{
			object resultIntf = pcb_radialdimensionIntf.Internal_Arrow_Track2();
			return resultIntf as IPCB_Track;
			
		}
		public static IPCB_Track Line1_Track(this IPCB_RadialDimension pcb_radialdimensionIntf)
			{
			object resultIntf = pcb_radialdimensionIntf.Internal_Line1_Track();
			return resultIntf as IPCB_Track;
			
		}
		public static IPCB_Track Line2_Track(this IPCB_RadialDimension pcb_radialdimensionIntf)
			{
			object resultIntf = pcb_radialdimensionIntf.Internal_Line2_Track();
			return resultIntf as IPCB_Track;
			
		}
		}
}
