/*
 * Typed accessors for harness wire data. Colour passes through as a plain int; the objects
 * connected at the two end vertices, and the indexed cables and twists, are narrowed to
 * ISch_BasicContainer with as, so a null or mismatched object returns null.
 */
using SCH;
using DXP;  
using EDP;  


namespace SCH
{
	public static class ISch_HarnessWireDataHelper
	{
		
		public static void SetState_Color(this ISch_HarnessWireData sch_harnesswiredataIntf, int argColor)
		{
			int i = (int)argColor;
			sch_harnesswiredataIntf.SetState_Color(i);
		}
		public static int GetState_Color(this ISch_HarnessWireData sch_harnesswiredataIntf)
		{
			return (sch_harnesswiredataIntf.Internal_GetState_Color());
		}
		public static ISch_BasicContainer GetState_EndVertex1ConnectedSchObject(this ISch_HarnessWireData sch_harnesswiredataIntf)
		{
			return (sch_harnesswiredataIntf.Internal_GetState_EndVertex1ConnectedSchObject() as ISch_BasicContainer);
		}
		public static ISch_BasicContainer GetState_EndVertex2ConnectedSchObject(this ISch_HarnessWireData sch_harnesswiredataIntf)
		{
			return (sch_harnesswiredataIntf.Internal_GetState_EndVertex2ConnectedSchObject() as ISch_BasicContainer);
		}
		/// <summary>
		/// argIndex is forwarded without a bounds check; the result type is the general
		/// ISch_BasicContainer, not a cable type.
		/// </summary>
		public static ISch_BasicContainer GetState_ConnectedCable(this ISch_HarnessWireData sch_harnesswiredataIntf, int argIndex)
		{
			return (sch_harnesswiredataIntf.Internal_GetState_ConnectedCable(argIndex) as ISch_BasicContainer);
		}
		public static ISch_BasicContainer GetState_ConnectedTwist(this ISch_HarnessWireData sch_harnesswiredataIntf, int argIndex)
		{
			return (sch_harnesswiredataIntf.Internal_GetState_ConnectedTwist(argIndex) as ISch_BasicContainer);
		}
	}
}
