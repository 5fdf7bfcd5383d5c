/*
 * Gets and sets the harness document's length unit, converting between THarnessLengthUnit and the
 * int that the untyped interface methods use; the getter casts without a range check.
 */
using SCH;
using DXP;  
using EDP;  


namespace SCH
{
	public static class ISch_HarnessDocumentHelper
	{
		
		public static THarnessLengthUnit GetState_LengthUnit(this ISch_HarnessDocument sch_harnessdocumentIntf)
		{
			return (THarnessLengthUnit)(sch_harnessdocumentIntf.Internal_GetState_LengthUnit());
		}
		public static void SetState_LengthUnit(this ISch_HarnessDocument sch_harnessdocumentIntf, THarnessLengthUnit argValue)
		{
			int i = (int)argValue;
			sch_harnessdocumentIntf.SetState_LengthUnit(i);
		}
	}
}
